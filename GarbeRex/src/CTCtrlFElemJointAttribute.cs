/*
 * Fills a grid combo-box cell with the Spro attributes whose element type
 * CTCtrlFElemJointType.IsJointType accepts, keyed by attribute key and showing the attribute name.
 * The type filter lives only in GetDataRow. GetKeyList hands over every Spro key, and the base
 * skips any key for which GetDataRow returns null.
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
	public class CTCtrlFElemJointAttribute : CellTypeDBConnectCtrl
	{
		public static CTCtrlFElemJointAttribute CreateInstance( GridStyleInfo style )
		{
			return new CTCtrlFElemJointAttribute( style );

		}
		// initial define for Combobox
		public CTCtrlFElemJointAttribute( GridStyleInfo style )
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
			_dt = GetEmptyDataTable( typeof( uint ), typeof( string ) );
			_style.DataSource = _dt;

			// Called last so the base can load rows into the _dt set just above.
			base.Initialize();
		}
		//////////////////////////////////////
		// overriding base class
		//////////////////////////////////////
		protected override void InitializeD_CMD()
		{
			_D_CMD_ADD = gdbAdapter.D_CMD.SPRO_ADD;
			_D_CMD_MFD = gdbAdapter.D_CMD.SPRO_MFD;
			_D_CMD_MFS = gdbAdapter.D_CMD.SPRO_MFS;
			_D_CMD_DEL = gdbAdapter.D_CMD.SPRO_DEL;
		}

		protected override uint[] GetKeyList()
		{
			// Connect DB
			DBAdapter db = DBAdapter.GetDocPoint();
			if ( !db.isConnectDB() )
			{
				return null;
			}

			uint[] aSproK, aSproActK;
			db.attrAdapter.GetSproKeyList( out aSproK, out aSproActK );

			int dummy;
			dummy = aSproK.Length;
			dummy = aSproActK.Length;

			// Unfiltered: with Spro keys 2 and 9 where only 9 has a joint type, the base calls
			// GetDataRow for both and only 9 becomes a row.
			return aSproK;
		}


		protected override DataRow GetDataRow( uint key )
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if ( !db.isConnectDB() )
			{
				return null;
			}

			gdbAdapter.T_SPRO_D_CS dbData = new gdbAdapter.T_SPRO_D_CS();
			if ( !db.attrAdapter.GetSpro( key, dbData ) )
			{
				return null;
			}
			// This check is the only joint filter for every row the base builds, at load time and
			// on add or modify notifications.
			if ( CTCtrlFElemJointType.IsJointType( dbData.nElemType ) == false )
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
