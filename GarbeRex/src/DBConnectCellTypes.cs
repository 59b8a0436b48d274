/*
 * Provides five combo-box cell types whose choices come from database records rather than fixed
 * lists. Each one binds the style to an empty table with a UInt32 value column and a string label
 * column, and then hands over to the CellTypeDBConnectCtrl base. The overrides supply what the
 * base needs: the D_CMD codes for the record family, a key list with a leading 0 entry, and one
 * row per key, where 0 is labelled "None". SRFC keys come from bndrAdapter and THFC keys from
 * dynaAdapter, with the record name as the label. GMAT, SPRO and DPRO keys come from attrAdapter
 * and are labelled with the key number itself.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class CTCtrlSrfc : CellTypeDBConnectCtrl
    {
        public static CTCtrlSrfc CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlSrfc(style);
        }

        public CTCtrlSrfc(Syncfusion.Windows.Forms.Grid.GridStyleInfo style) : base(style) { }

        /// <summary>
        /// GetDataRow builds its rows with _dt.NewRow, so _dt is created and bound as the data
        /// source before base.Initialize runs.
        /// </summary>
        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _dt = GetEmptyDataTable(typeof(UInt32), typeof(string));
            _style.DataSource = _dt;
            base.Initialize();
        }

        /// <summary>
        /// Ties this cell type to the SRFC group of D_CMD codes, which the base class keeps in
        /// these four fields.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.SRFC_ADD;
            _D_CMD_MFD = D_CMD.SRFC_MFD;
            _D_CMD_MFS = D_CMD.SRFC_MFS;
            _D_CMD_DEL = D_CMD.SRFC_DEL;
        }

        /// <summary>
        /// Returns null when no database is connected. Otherwise the key list gets a leading 0, so
        /// the choices always include "None". For example, surface keys {5, 9} become {0, 5, 9}.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            uint[] aSrfcKey;
            db.bndrAdapter.GetSrfcKeyList(out aSrfcKey);

            uint[] aKey = new uint[aSrfcKey.Length + 1];
            aKey[0] = 0;
            Array.Copy(aSrfcKey, 0, aKey, 1, aSrfcKey.Length);
            return aKey;
        }

        /// <summary>
        /// Key 0 gives a "None" row without reading the database. Any other key is looked up, and
        /// the method returns null if the lookup fails. NewRow only creates the row and does not
        /// add it to _dt.
        /// </summary>
        protected override System.Data.DataRow GetDataRow(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            System.Data.DataRow dr;

            if (key == 0)
            {
                dr = _dt.NewRow();
                dr[DataTableHelper.ValueMember] = key;
                dr[DataTableHelper.DisplayMember] = "None";   
            }
            else
            {
                T_SRFC_CS db_srfc = new T_SRFC_CS();
                if (!db.bndrAdapter.GetSrfc(key, db_srfc)) return null;

                dr = _dt.NewRow();
                dr[DataTableHelper.ValueMember] = key;
                dr[DataTableHelper.DisplayMember] = db_srfc.strName;
            }
            return dr;
        }
    }

    /// <summary>
    /// Works the same way as CTCtrlSrfc, but reads THFC records through dynaAdapter and uses the
    /// THFC group of D_CMD codes.
    /// </summary>
    public class CTCtrlThfc : CellTypeDBConnectCtrl
    {
        public static CTCtrlThfc CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlThfc(style);
        }

        public CTCtrlThfc(Syncfusion.Windows.Forms.Grid.GridStyleInfo style) : base(style) { }

        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _dt = GetEmptyDataTable(typeof(UInt32), typeof(string));
            _style.DataSource = _dt;
            base.Initialize();
        }

        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.THFC_ADD;
            _D_CMD_MFD = D_CMD.THFC_MFD;
            _D_CMD_MFS = D_CMD.THFC_MFS;
            _D_CMD_DEL = D_CMD.THFC_DEL;
        }

        /// <summary>
        /// Builds the list as 0 followed by every THFC key, in the order the adapter returns them;
        /// it returns null while disconnected.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            uint[] aThfcKey;
            db.dynaAdapter.GetThfcKeyList(out aThfcKey);

            uint[] aKey = new uint[aThfcKey.Length + 1];
            aKey[0] = 0;
            Array.Copy(aThfcKey, 0, aKey, 1, aThfcKey.Length);
            return aKey;
        }

        /// <summary>
        /// A "None" row is built for key 0; any other key must resolve through GetThfc, or the
        /// method returns null, and the row is labelled with the record's strName.
        /// </summary>
        protected override System.Data.DataRow GetDataRow(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            System.Data.DataRow dr;

            if (key == 0)
            {
                dr = _dt.NewRow();
                dr[DataTableHelper.ValueMember] = key;
                dr[DataTableHelper.DisplayMember] = "None";
            }
            else
            {
                T_THFC_CS db_thfc = new T_THFC_CS();
                if (!db.dynaAdapter.GetThfc(key, db_thfc)) return null;

                dr = _dt.NewRow();
                dr[DataTableHelper.ValueMember] = key;
                dr[DataTableHelper.DisplayMember] = db_thfc.strName;
            }

            return dr;
        }
    }

    /// <summary>
    /// Draws its choices from the GMAT key list of attrAdapter and labels each one with its key
    /// number.
    /// </summary>
    public class CTCtrlGmat : CellTypeDBConnectCtrl
    {
        public static CTCtrlGmat CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlGmat(style);
        }

        public CTCtrlGmat(Syncfusion.Windows.Forms.Grid.GridStyleInfo style) : base(style) { }

        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _dt = GetEmptyDataTable(typeof(UInt32), typeof(string));
            _style.DataSource = _dt;
            base.Initialize();
        }
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.GMAT_ADD;
            _D_CMD_MFD = D_CMD.GMAT_MFD;
            _D_CMD_MFS = D_CMD.GMAT_MFS;
            _D_CMD_DEL = D_CMD.GMAT_DEL;
        }

        /// <summary>
        /// Only the first list the adapter returns becomes choices, with a leading 0, so the keys
        /// {3, 4} give {0, 3, 4}.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            uint[] aGmatKey,aHsecKey;
            db.attrAdapter.GetGmatKeyList(out aGmatKey, out aHsecKey);

            uint[] aKey = new uint[aGmatKey.Length + 1];
            aKey[0] = 0;
            Array.Copy(aGmatKey, 0, aKey, 1, aGmatKey.Length);
            return aKey;
        }

        /// <summary>
        /// Unlike the SRFC and THFC versions, no record is read here: any non-zero key becomes a
        /// row whose label is its decimal text, so key 12 shows as "12".
        /// </summary>
        protected override System.Data.DataRow GetDataRow(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            System.Data.DataRow dr;

            if (key == 0) {
                dr = _dt.NewRow();
                dr[DataTableHelper.ValueMember] = key;
                dr[DataTableHelper.DisplayMember] = "None"; 
            }
            else
            {
                dr = _dt.NewRow();
                dr[DataTableHelper.ValueMember] = key;
                dr[DataTableHelper.DisplayMember] = key.ToString();
            }

            return dr;
        }
    }

    /// <summary>
    /// The same pattern as CTCtrlGmat, but for SPRO records and their D_CMD codes.
    /// </summary>
    public class CTCtrlSpro : CellTypeDBConnectCtrl
    {
        public static CTCtrlSpro CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlSpro(style);
        }

        public CTCtrlSpro(Syncfusion.Windows.Forms.Grid.GridStyleInfo style) : base(style) { }

        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _dt = GetEmptyDataTable(typeof(UInt32), typeof(string));
            _style.DataSource = _dt;
            base.Initialize();
        }
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.SPRO_ADD;
            _D_CMD_MFD = D_CMD.SPRO_MFD;
            _D_CMD_MFS = D_CMD.SPRO_MFS;
            _D_CMD_DEL = D_CMD.SPRO_DEL;
        }

        /// <summary>
        /// Only the SPRO keys, with a leading 0, become choices; null is returned while no database
        /// is connected.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            uint[] aSproKey, aGrupKey;
            db.attrAdapter.GetSproKeyList(out aSproKey, out aGrupKey);

            uint[] aKey = new uint[aSproKey.Length + 1];
            aKey[0] = 0;
            Array.Copy(aSproKey, 0, aKey, 1, aSproKey.Length);
            return aKey;
        }

        /// <summary>
        /// Key 0 is labelled "None" and any other key is shown as its number, so no record lookup
        /// takes place.
        /// </summary>
        protected override System.Data.DataRow GetDataRow(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            System.Data.DataRow dr;

            if (key == 0)
            {
                dr = _dt.NewRow();
                dr[DataTableHelper.ValueMember] = key;
                dr[DataTableHelper.DisplayMember] = "None";
            }
            else
            {
                dr = _dt.NewRow();
                dr[DataTableHelper.ValueMember] = key;
                dr[DataTableHelper.DisplayMember] = key.ToString();
            }

            return dr;
        }
    }

    /// <summary>
    /// The same pattern as CTCtrlGmat, but for DPRO records and their D_CMD codes.
    /// </summary>
    public class CTCtrlDpro : CellTypeDBConnectCtrl
    {
        public static CTCtrlDpro CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlDpro(style);
        }

        public CTCtrlDpro(Syncfusion.Windows.Forms.Grid.GridStyleInfo style) : base(style) { }

        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _dt = GetEmptyDataTable(typeof(UInt32), typeof(string));
            _style.DataSource = _dt;
            base.Initialize();
        }
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.DPRO_ADD;
            _D_CMD_MFD = D_CMD.DPRO_MFD;
            _D_CMD_MFS = D_CMD.DPRO_MFS;
            _D_CMD_DEL = D_CMD.DPRO_DEL;
        }

        /// <summary>
        /// Prepends 0 to the DPRO keys; with no DPRO records the list is just {0}, which leaves
        /// only "None".
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            uint[] aDproKey;
            db.attrAdapter.GetDproKeyList(out aDproKey);

            uint[] aKey = new uint[aDproKey.Length + 1];
            aKey[0] = 0;
            Array.Copy(aDproKey, 0, aKey, 1, aDproKey.Length);
            return aKey;
        }

        /// <summary>
        /// The label is either "None" for key 0 or the key's decimal text, and no database record
        /// is read.
        /// </summary>
        protected override System.Data.DataRow GetDataRow(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            System.Data.DataRow dr;

            if (key == 0)
            {
                dr = _dt.NewRow();
                dr[DataTableHelper.ValueMember] = key;
                dr[DataTableHelper.DisplayMember] = "None";
            }
            else
            {
                dr = _dt.NewRow();
                dr[DataTableHelper.ValueMember] = key;
                dr[DataTableHelper.DisplayMember] = key.ToString();
            }

            return dr;
        }
    }
}
