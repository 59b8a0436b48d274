using System;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using GTS2D_adp;


namespace GarbeRex
{
	/// <summary>
	/// Grid table for multi-point-constraint elements: one main node plus a comma separated list of
	/// further nodes.
	/// </summary>
	public class FElementTableMPCCtrl : TabbedPreTableCtrl
	{
		public FElementTableMPCCtrl( PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table )
			:
			base( tableCtrl, schema, table )
		{

		}
		// DataRow --> DB data
		override protected object DataRowToDBdata( DataRow dr )
		{
			gdbAdapter.T_ELEM_CS dbWork = new gdbAdapter.T_ELEM_CS();

			// attributes
			dbWork.SproK = (uint) dr[ FElementMPCTableSchema.STR_ATTRIBUTE ];

			// Type is not attribute, need type information from user interface
			uint nType = (uint) dr[ FElementMPCTableSchema.STR_TYPE ];

			// nodes
			dbWork.nType = gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_MPC;
			// The main node is placed first so DBDataToDataRow can read it back from index 0.
			List<uint> aNodeK = new List<uint>();
			aNodeK.Add( (uint) dr[ FElementMPCTableSchema.STR_NODE ] );
			// A list with an unparsable item refuses the row (null) instead of dropping its nodes.
			List<uint> aListedNodeK = StringToNodeKList( (string) dr[ FElementMPCTableSchema.STR_NODE_LIST ] );
			if ( aListedNodeK == null )
			{
				return null;
			}
			aNodeK.AddRange( aListedNodeK );
			// Duplicates are dropped keeping first occurrence, e.g. main 5 and list "5,7,7" store
			// 5,7.
			dbWork.aNodeK = aNodeK.Distinct().ToList();

			return dbWork;
		}
		// Key, DB data --> DataRow (no add to DataTable)
		override public DataRow DBDataToDataRow( uint Key, params object[] aDBdata )
		{
			// aDBdata must hold the element at index 0 and its attribute at index 1.
			int nLength = aDBdata.Length;
			// base check
			gdbAdapter.T_ELEM_CS dbData = aDBdata[ 0 ] as gdbAdapter.T_ELEM_CS;
			if ( dbData == null )
			{
				return null;
			}
			// check relation info
			gdbAdapter.T_SPRO_D_CS dbData_Sprocket = aDBdata[ 1 ] as gdbAdapter.T_SPRO_D_CS;
			if ( dbData_Sprocket == null )
			{
				return null;
			}

			DataRow dr = _dt.NewRow();

			dr[ FElementMPCTableSchema.STR_ID ] = Key;
			dr[ FElementMPCTableSchema.STR_ATTRIBUTE ] = dbData.SproK;
			// The type column comes from the attribute record, not the element, so it follows the
			// chosen attribute.
			dr[ FElementMPCTableSchema.STR_TYPE ] = dbData_Sprocket.nElemType;
			// The list column is written from the nodes after the main one, so it does not repeat the main node.
			dr[ FElementMPCTableSchema.STR_NODE ] = dbData.aNodeK[ 0 ];
			dr[ FElementMPCTableSchema.STR_NODE_LIST ] = NodeKListToString( dbData.aNodeK.Skip( 1 ).ToList() );

			return dr;
		}
		/// <summary>
		/// Joins keys with the delimiter, e.g. 5,7,9 gives "5,7,9"; an empty list gives an empty
		/// string.
		/// </summary>
		private string NodeKListToString( List<uint> nodeKList )
		{
			StringBuilder sb = new StringBuilder();
			for ( int i = 0; i < nodeKList.Count; i++ )
			{
				sb.Append( nodeKList[ i ] );
				if ( i + 1 != nodeKList.Count )
				{
					sb.Append( delemeter );
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// Empty items are skipped, so an empty string gives an empty list; any unparsable item
		/// gives null rather than a partial list.
		/// </summary>
		private List<uint> StringToNodeKList( string strNodeList )
		{
			string[] aItem = strNodeList.Split( delemeter, StringSplitOptions.RemoveEmptyEntries );
			List<uint> nodeKList = new List<uint>();
			try
			{
				for ( int i = 0; i < aItem.Length; ++i )
				{
					nodeKList.Add( uint.Parse( aItem[ i ] ) );
				}
			}
			catch ( Exception )
			{
				nodeKList = null;
			}
			return nodeKList;
		}
		// for user data edit (by controller)
		override protected void OnCellChanged( int rowIndex, int colIndex, object dataValue, string activeText )
		{
			// Changing the attribute copies its element type into the type column of the same row.
			if ( colIndex == NameToModelColIndex( FElementMPCTableSchema.STR_ATTRIBUTE ) )
			{
				DBAdapter db = DBAdapter.GetDocPoint();
				if ( !db.isConnectDB() )
				{
					return;
				}
				uint key = (uint) dataValue;
				gdbAdapter.T_SPRO_D_CS dbData = new gdbAdapter.T_SPRO_D_CS();
				if ( !db.attrAdapter.GetSpro( key, dbData ) )
				{
					return;
				}
				GridManager.SetDataValue( rowIndex, FElementMPCTableSchema.STR_TYPE, dbData.nElemType );
				GridManager.Refresh();
			}
		}
		// For conditional enabling/disabling of cell
		override protected void OnPrepareViewStyleInfo( GridPrepareViewStyleInfoEventArgs e )
		{
			// Hide column does not need to worry about(.. because it is hide)
			if ( GridManager.GetGridModel().HideCols[ e.ColIndex ] )
			{
				return;
			}
			base.OnPrepareViewStyleInfo( e );
		}
		private static readonly char[] delemeter = new char[] { ',' };
	}
}
