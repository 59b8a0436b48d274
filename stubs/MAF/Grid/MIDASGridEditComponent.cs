// Stand-in for the maker's grid framework: the free-form edit grid component (cells edited
// through its GridEditManager).
namespace MAF.UI.Forms.Grid
{
    public class MIDASGridEditComponent : GridComponentBase
    {
        private readonly GridEditManager _manager;

        public MIDASGridEditComponent()
        {
            _manager = new GridEditManager(Grid);
        }

        public GridEditManager GridManager { get { return _manager; } }

        public GridEditManager GetManager()
        {
            return _manager;
        }
    }
}
