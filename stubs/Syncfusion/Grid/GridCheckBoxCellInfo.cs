// Stand-in for Syncfusion's grid: the values a check box cell stores when checked, unchecked or
// indeterminate.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridCheckBoxCellInfo
    {
        private readonly GridStyleInfo _owner;

        internal GridCheckBoxCellInfo(GridStyleInfo owner)
        {
            _owner = owner;
        }

        public string CheckedValue
        {
            get { return (_owner.GetValue("CheckBoxOptions.CheckedValue") as string) ?? "True"; }
            set { _owner.SetValue("CheckBoxOptions.CheckedValue", value); }
        }

        public string UncheckedValue
        {
            get { return (_owner.GetValue("CheckBoxOptions.UncheckedValue") as string) ?? "False"; }
            set { _owner.SetValue("CheckBoxOptions.UncheckedValue", value); }
        }

        public string IndetermValue
        {
            get { return (_owner.GetValue("CheckBoxOptions.IndetermValue") as string) ?? ""; }
            set { _owner.SetValue("CheckBoxOptions.IndetermValue", value); }
        }
    }
}
