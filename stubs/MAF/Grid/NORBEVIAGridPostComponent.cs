// Stand-in for the maker's grid framework: the result grid component (laid out and filled
// through its GridPostManager).
namespace MAF.UI.Forms.Grid
{
    public class NORBEVIAGridPostComponent : GridComponentBase
    {
        private readonly GridPostManager _manager;

        public NORBEVIAGridPostComponent()
        {
            _manager = new GridPostManager(Grid);
        }

        public GridPostManager GridManager { get { return _manager; } }

        public GridPostManager GetManager()
        {
            return _manager;
        }
    }
}
