/*
 * Cell-type controllers that turn a shared Syncfusion GridStyleInfo into an exclusive-choice combo
 * box bound to a value/display lookup table. The base class holds the style, default alignment and
 * width, and a helper that builds an empty two-column table keyed on its value column. Each
 * subclass's Initialize fills that table and assigns it as the style's DataSource.
 * CTCtrlLbldDirection instead builds two tables and leaves DataSource unset, so the grid
 * controller can choose one per row. Constructors only store the style, so Initialize must run
 * before the style acts as a combo or the direction tables are non-null.
 */
using System;

//.Net Framework
using System.Resources;
using System.Data;
//Syncfusion
using Syncfusion.Windows.Forms.Grid;
//GTS
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public abstract class CellTypeCtrl
    {
        /// <summary>
        /// Every change Initialize makes lands on this style object, which belongs to the caller.
        /// </summary>
        protected GridStyleInfo _style;

        public virtual GridHorizontalAlignment HorizontalAlignment
        {
            get { return GridHorizontalAlignment.Left; }
        }

        public virtual int Width
        {
            get { return TabbedPreTableCtrl._defaultColWidth; }
        }

        /// <summary>
        /// Reports ComboBox only after a subclass's Initialize has run.
        /// </summary>
        public string CellType
        {
            get { return _style.CellType; }
        }

        public CellTypeCtrl(GridStyleInfo style)
        {
            _style = style;
        }

        public virtual void Dispose()
        {

        }

        public abstract void Initialize();

        /// <summary>
        /// The primary key on the value column makes a second row with the same value throw
        /// ConstraintException, so the values in one table must be distinct.
        /// </summary>
        protected DataTable GetEmptyDataTable(Type valueType, Type displayType)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(DataTableHelper.ValueMember, valueType);
            dt.Columns.Add(DataTableHelper.DisplayMember, displayType);

            dt.PrimaryKey = new DataColumn[] { dt.Columns[DataTableHelper.ValueMember] };

            return dt;
        }
    }

    public class CTCtrlLbldLoadType : CellTypeCtrl
    {
        public static readonly int V_FORCE = 0;
        public static readonly int V_MOMENT = 1;

        public static readonly string D_FORCE = "Force";
        public static readonly string D_OMENT = "Moment";

        public static CTCtrlLbldLoadType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlLbldLoadType(style);
        }

        public CTCtrlLbldLoadType(GridStyleInfo style)
            : base(style)
        { }

        public override void Initialize()
        {
            _style.CellType = GridCellTypeName.ComboBox;
            // An exclusive choice list confines entry to items in the bound table.
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            // A new table is built on every call to Initialize.
            _style.DataSource = GetDataTable();
          
        }

        private DataTable GetDataTable()
        {
            DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

            //     Value    Display
            //  0   Force
            //  1   Moment
            dt.Rows.Add(V_FORCE, D_FORCE);
            dt.Rows.Add(V_MOMENT, D_OMENT);

            return dt;
        }
    }

    public class CTCtrlLbldLoadingType : CellTypeCtrl
    {
        public static readonly int V_DISTRIBUTED = 0;
        public static readonly int V_CONCENTRATED = 1;

        public static readonly string D_DISTRIBUTED = "Distributed";
        public static readonly string D_CONCENTRATED = "Concentrated";

        public static CTCtrlLbldLoadingType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlLbldLoadingType(style);
        }

        public CTCtrlLbldLoadingType(GridStyleInfo style)
            : base(style)
        { }

        public override void Initialize()
        {
            _style.CellType = GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _style.DataSource = GetDataTable();
        }

        private DataTable GetDataTable()
        {
            DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

            dt.Rows.Add(V_DISTRIBUTED, D_DISTRIBUTED);
            dt.Rows.Add(V_CONCENTRATED, D_CONCENTRATED);

            return dt;
        }
    }

    public class CTCtrlLbldDirection : CellTypeCtrl
    {
        public static readonly int V_GLOBAL_Y = 0;
        /// <summary>
        /// V_GLOBAL_X and V_GLOBAL_Y are both 0; they can coexist only because they go into
        /// different tables, since the value column is the primary key.
        /// </summary>
        public static readonly int V_GLOBAL_X = 0;
        public static readonly int V_GLOBAL_Z = 1;
        public static readonly int V_LOCAL_X = 2;
        public static readonly int V_LOCAL_Z = 3;

        /// <summary>
        /// These static readonly strings are localized once, when the type is first used, and keep
        /// that text after any later language change.
        /// </summary>
        public static readonly string D_GLOBAL_Y = TM._LS("IDS_GLOBAL_Y");
        public static readonly string D_GLOBAL_X = TM._LS("IDS_GLOBAL_X");
        public static readonly string D_GLOBAL_Z = TM._LS("IDS_GLOBAL_Z");
        public static readonly string D_LOCAL_X  = TM._LS("IDS_LOCAL_X");
        public static readonly string D_LOCAL_Z = TM._LS("IDS_LOCAL_Z");

        /// <summary>
        /// Both stay null until Initialize runs.
        /// </summary>
        private DataTable dtForce;
        private DataTable dtMoment;

        public DataTable DtForce
        {
            get { return dtForce; }
        }

        public DataTable DtMoment
        {
            get { return dtMoment; }
        }

        public static CTCtrlLbldDirection CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlLbldDirection(style);
        }

        public CTCtrlLbldDirection(GridStyleInfo style)
            : base(style) { }

        public override void Initialize()
        {
            _style.CellType = GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            // DataSource is left unset here; the grid controller assigns one of these tables to
            // each direction cell.
            dtForce  = GetDataTableForce();
            dtMoment = GetDataTableMoment();
            
        }

        private DataTable GetDataTableForce()
        {
            DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

            //Value  Display
            // 0    Global X
            // 1    Global Z    
            // 2    Local X
            // 3    Local Z     
            dt.Rows.Add(V_GLOBAL_X, D_GLOBAL_X);
            // The force table holds the values 0, 1, 2 and 3.
            dt.Rows.Add(V_GLOBAL_Z, D_GLOBAL_Z);
            dt.Rows.Add(V_LOCAL_X, D_LOCAL_X);
            dt.Rows.Add(V_LOCAL_Z, D_LOCAL_Z);

            return dt;
        }

        private DataTable GetDataTableMoment()
        {
            DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

            //     Value    Display
            // 0    Global Y
            dt.Rows.Add(V_GLOBAL_Y, D_GLOBAL_Y);

            return dt;
        }
    }
}
