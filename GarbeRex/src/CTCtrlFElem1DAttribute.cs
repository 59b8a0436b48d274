/*
 * Fills a grid combo-box cell with the Spro attributes that CTCtrlFElem1DType.Is1DType accepts,
 * keyed by attribute key and showing the attribute name. Initialize prepares the combo style and
 * an empty key/name table. CellTypeDBConnectCtrl then loads the list through GetKeyList and
 * GetDataRow, and keeps it current through the Spro command notifications registered in
 * InitializeD_CMD.
 */
using System.Collections.Generic;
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
	public class CTCtrlFElem1DAttribute : CellTypeDBConnectCtrl
	{
		public static CTCtrlFElem1DAttribute CreateInstance( GridStyleInfo style )
		{
			return new CTCtrlFElem1DAttribute( style );

		}
		// initial define for Combobox
		public CTCtrlFElem1DAttribute( GridStyleInfo style )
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

			// Must come after _dt is assigned, because the base loads rows at once by calling
			// GetDataRow, which uses _dt.
			base.Initialize();
		}
		//////////////////////////////////////
		// overriding base class
		//////////////////////////////////////
		protected override void InitializeD_CMD()
		{
			// These codes decide which notifications the base acts on; with Spro codes the list
			// follows attribute edits.
			_D_CMD_ADD = gdbAdapter.D_CMD.SPRO_ADD;
			_D_CMD_MFD = gdbAdapter.D_CMD.SPRO_MFD;
			_D_CMD_MFS = gdbAdapter.D_CMD.SPRO_MFS;
			_D_CMD_DEL = gdbAdapter.D_CMD.SPRO_DEL;
		}

		protected override uint[] GetKeyList()
		{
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

			// This is a filtering function from Spro attributes
			List<uint> list1D = new List<uint>();
			for ( int i = 0; i < aSproK.Length; ++i )
			{
				gdbAdapter.T_SPRO_D_CS dbData = new gdbAdapter.T_SPRO_D_CS();
				db.attrAdapter.GetSpro( aSproK[ i ], dbData );
				// A key enters the list only if its Spro record's element type is 1D; keys of
				// other types are dropped here and again in GetDataRow.
				if ( CTCtrlFElem1DType.Is1DType( dbData.nElemType ) == true )
				{
					list1D.Add( aSproK[ i ] );
				}
			}
			return list1D.ToArray();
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
			if ( CTCtrlFElem1DType.Is1DType( dbData.nElemType ) == false )
			{
				return null;
			}
			// Returns a detached row; the base decides whether to add it or copy its name.
			DataRow dr = _dt.NewRow();
			dr[ DataTableHelper.ValueMember ] = key;
			dr[ DataTableHelper.DisplayMember ] = dbData.strName;
			return dr;
		}
	}
}
