/*
 * Fills a grid combo-box cell with every Gmat material entry, keyed by Gmat key and showing its
 * name. Unlike the Spro-based cells it applies no type filter. InitializeD_CMD registers the Gmat
 * command codes, so CellTypeDBConnectCtrl adds, renames and removes rows as materials change in
 * the database.
 */
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing.Design;

using GTS2D_cmd;
using GTS2D_adp;

namespace GarbeRex
{
	public class CTCtrlFElem2DAttribute : CellTypeDBConnectCtrl
	{
		public static CTCtrlFElem2DAttribute CreateInstance( GridStyleInfo style )
		{
			return new CTCtrlFElem2DAttribute( style );

		}
		// initial define for Combobox
		public CTCtrlFElem2DAttribute( GridStyleInfo style )
			:
			base( style )
		{

		}
		// Implement CellTypeCtrl
		override public void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;
			_style.ExclusiveChoiceList = true;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;
			// Assigned before base.Initialize, which fills this table through GetDataRow.
			_dt = GetEmptyDataTable( typeof( uint ), typeof( string ) );
			_style.DataSource = _dt;

			base.Initialize();
		}
		//////////////////////////////////////
		// overriding base class
		//////////////////////////////////////
		protected override void InitializeD_CMD()
		{
			_D_CMD_ADD = gdbAdapter.D_CMD.GMAT_ADD;
			_D_CMD_MFD = gdbAdapter.D_CMD.GMAT_MFD;
			_D_CMD_MFS = gdbAdapter.D_CMD.GMAT_MFS;
			_D_CMD_DEL = gdbAdapter.D_CMD.GMAT_DEL;
		}

		protected override uint[] GetKeyList()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if ( !db.isConnectDB() )
			{
				return null;
			}

			uint[] aGmatK, aGmatActK;
			db.attrAdapter.GetGmatKeyList( out aGmatK, out aGmatActK );

			int dummy;
			dummy = aGmatK.Length;
			dummy = aGmatActK.Length;

			// The full key list is returned; each key becomes a row unless its Gmat record cannot
			// be read.
			return aGmatK;
		}


		protected override DataRow GetDataRow( uint key )
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if ( !db.isConnectDB() )
			{
				return null;
			}

			gdbAdapter.T_GMAT_BASE_CS dbData = new gdbAdapter.T_GMAT_BASE_CS();
			// A failed lookup yields null, which the base treats as no row, both when adding and
			// when renaming.
			if ( !db.attrAdapter.GetGmatBase( key, dbData ) )
			{
				return null;
			}
			DataRow dr = _dt.NewRow();
			dr[ DataTableHelper.ValueMember ] = key;
			dr[ DataTableHelper.DisplayMember ] = dbData.strName;
			return dr;
		}
	}
}
