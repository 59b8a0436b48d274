using System;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing.Design;
using System.Security.Cryptography;
using GTS2D_adp;


namespace GarbeRex
{
	/// <summary>
	/// Grid table for joint elements; a row holds either four nodes or four nodes plus two info
	/// nodes, chosen by the type column.
	/// </summary>
	public class FElementTableJointCtrl : TabbedPreTableCtrl
	{
		public FElementTableJointCtrl( PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table )
			:
			base( tableCtrl, schema, table )
		{

		}
		// DataRow --> DB data
		override protected object DataRowToDBdata( DataRow dr )
		{
			// Only the type column picks the node layout; any type other than V_LINE or V_Q_LINE
			// leaves both node lists empty and nType unset.
			gdbAdapter.T_ELEM_CS dbWork = new gdbAdapter.T_ELEM_CS();

			// attributes
			dbWork.SproK = (uint) dr[ FElementJointTableSchema.STR_ATTRIBUTE ];

			// if type is not a attribute, need type information from user interface
			int nType = (int) dr[ FElementJointTableSchema.STR_TYPE ];
			// Both joint types are stored with the same element type constant, so the count of
			// info nodes is what tells them apart when reading back.
			if ( nType == CTCtrlFElemJointType.V_LINE )
			{
				// add four nodes
				dbWork.aNodeK.Add( (uint) dr[ FElementJointTableSchema.STR_NODE1 ] );
				dbWork.aNodeK.Add( (uint) dr[ FElementJointTableSchema.STR_NODE2 ] );
				dbWork.aNodeK.Add( (uint) dr[ FElementJointTableSchema.STR_NODE3 ] );
				dbWork.aNodeK.Add( (uint) dr[ FElementJointTableSchema.STR_NODE4 ] );
				dbWork.nType = gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT;
			}
			else if ( nType == CTCtrlFElemJointType.V_Q_LINE )
			{
				// add four nodes and two info nodes
				dbWork.aNodeK.Add( (uint) dr[ FElementJointTableSchema.STR_NODE1 ] );
				dbWork.aNodeK.Add( (uint) dr[ FElementJointTableSchema.STR_NODE2 ] );
				dbWork.aNodeK.Add( (uint) dr[ FElementJointTableSchema.STR_NODE3 ] );
				dbWork.aNodeK.Add( (uint) dr[ FElementJointTableSchema.STR_NODE4 ] );
				// Nodes 5 and 6 go to aInfoK, not aNodeK, and DBDataToDataRow reads them back from
				// there in the same order.
				dbWork.aInfoK.Add( (uint) dr[ FElementJointTableSchema.STR_NODE5 ] );
				dbWork.aInfoK.Add( (uint) dr[ FElementJointTableSchema.STR_NODE6 ] );
				dbWork.nType = gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT;
			}
			return dbWork;
		}
		// Key, DB data --> DataRow (no add to DataTable)
		override public DataRow DBDataToDataRow( uint Key, params object[] aDBdata )
		{
			// aDBdata must hold the element record at index 0 and its attribute record at index 1;
			// fewer than two entries throws before any check.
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

			// The row is created from the table schema but not added; the caller owns adding it.
			DataRow dr = _dt.NewRow();

			dr[ FElementJointTableSchema.STR_ID ] = Key;
			dr[ FElementJointTableSchema.STR_ATTRIBUTE ] = dbData.SproK;

			// set type (use function)
			int nJointType = CTCtrlFElemJointType.GetJointType( dbData.aNodeK.Count, dbData.aInfoK.Count, dbData.nType );
			dr[ FElementJointTableSchema.STR_TYPE ] = nJointType;

			// For any other derived type the node columns stay at their defaults.
			if ( nJointType == CTCtrlFElemJointType.V_LINE )
			{
				uint nNodeCount = (uint) dbData.aNodeK.Count;
				dr[ FElementJointTableSchema.STR_NODE1 ] = dbData.aNodeK[ 0 ];
				dr[ FElementJointTableSchema.STR_NODE2 ] = dbData.aNodeK[ 1 ];
				dr[ FElementJointTableSchema.STR_NODE3 ] = dbData.aNodeK[ 2 ];
				dr[ FElementJointTableSchema.STR_NODE4 ] = dbData.aNodeK[ 3 ];
			}
			else if ( nJointType == CTCtrlFElemJointType.V_Q_LINE )
			{
				uint nNodeCount = (uint) dbData.aNodeK.Count;
				uint nInfoCount = (uint) dbData.aInfoK.Count;
				dr[ FElementJointTableSchema.STR_NODE1 ] = dbData.aNodeK[ 0 ];
				dr[ FElementJointTableSchema.STR_NODE2 ] = dbData.aNodeK[ 1 ];
				dr[ FElementJointTableSchema.STR_NODE3 ] = dbData.aNodeK[ 2 ];
				dr[ FElementJointTableSchema.STR_NODE4 ] = dbData.aNodeK[ 3 ];
				dr[ FElementJointTableSchema.STR_NODE5 ] = dbData.aInfoK[ 0 ];
				dr[ FElementJointTableSchema.STR_NODE6 ] = dbData.aInfoK[ 1 ];
			}

			return dr;
		}
		// for user data edit (by controller)
		override protected void OnCellChanged( int rowIndex, int colIndex, object dataValue, string activeText )
		{
			// Refresh is needed so OnPrepareViewStyleInfo runs again and re-evaluates which node
			// cells are disabled for the new type.
			if ( colIndex == NameToModelColIndex( FElementJointTableSchema.STR_TYPE ) )
			{
				// When type is changed, you must refresh grid for conditional enable/disable of cell
				// Please see OnPrepareViewStyleInfo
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
			// Base styling runs first so the disabling below overrides it.
			base.OnPrepareViewStyleInfo( e );
			// Row count of row header 
			int nRowHeaderCount = GridManager.GetRowHeaderCount();
			// Valid rows
			if ( e.RowIndex >= nRowHeaderCount )
			{
				// Check cell for type I
				if ( ( e.ColIndex == NameToModelColIndex( FElementJointTableSchema.STR_ID ) )
					||
					 ( e.ColIndex == NameToModelColIndex( FElementJointTableSchema.STR_ATTRIBUTE ) )
					||
					 ( e.ColIndex == NameToModelColIndex( FElementJointTableSchema.STR_TYPE ) ) )
				{
					// ID, attribute and type cells keep their base style regardless of joint type.
					return;
				}

				// Check cell for type II (disable node 5, 6) when vertical line
				object objType = GridManager.GetDataValue( e.RowIndex, FElementJointTableSchema.STR_TYPE );
				// A new or unset row has no integer type yet; leave all node cells enabled until
				// it does.
				if ( ( objType == System.DBNull.Value ) || ( objType.GetType() != typeof( int ) ) )
				{
					return;
				}
				int nType = (int) objType;
				// Nodes 5 and 6 are only meaningful for V_Q_LINE, so they are disabled for V_LINE.
				if ( e.ColIndex == NameToModelColIndex( FElementJointTableSchema.STR_NODE5 ) )
				{
					if ( nType == CTCtrlFElemJointType.V_LINE )
					{
						SetStyleDisable( e.Style );
					}
				}
				else if ( e.ColIndex == NameToModelColIndex( FElementJointTableSchema.STR_NODE6 ) )
				{
					if ( nType == CTCtrlFElemJointType.V_LINE )
					{
						SetStyleDisable( e.Style );
					}
				}

			}// end of valid rows
		}
	}
}
