// Stand-in for the maker's grid framework: the input grid component (a grid bound to a
// DataTable through its GridPreManager).
namespace MAF.UI.Forms.Grid
{
    public class NORBEVIAGridPreComponent : GridComponentBase
    {
        private readonly GridPreManager _manager;

        public NORBEVIAGridPreComponent()
        {
            _manager = new GridPreManager(Grid);
        }

        public GridPreManager GridManager { get { return _manager; } }

        public GridPreManager GetManager()
        {
            return _manager;
        }
    }
}
