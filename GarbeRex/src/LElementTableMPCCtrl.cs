/*
 * Converts grid rows of the MPC element table to element records and back. The first node key
 * lives in its own column and the remaining node keys in one comma-separated text column, so
 * conversion splits and joins that text. Editing the attribute cell looks up the chosen SPRO
 * record and copies its element type into the type column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Syncfusion.Windows.Forms.Grid;

using gdbAdapter;

using MAF.UI.Forms.Grid;

namespace GarbeRex
{
	public class LElementTableMPCCtrl : TabbedPreTableCtrl
	{
		/// <summary>
		/// Shared by joining and splitting, so both directions use the same separator.
		/// </summary>
		private static readonly char[] delemeter = new char[1] { ',' };

		public LElementTableMPCCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
			: base(tableCtrl, schema, table)
		{
		}

		/// <summary>
		/// A row with node 5 and list "7, 9" gives nodes [5, 7, 9]; uint.Parse accepts surrounding
		/// spaces, while "-1" or "4294967296" fails and makes the row null.
		/// </summary>
		protected override object DataRowToDBdata(DataRow dr)
		{
			T_ELEM_CS elemCS = new T_ELEM_CS();

			elemCS.SproK = (uint)dr[LElementMPCTableSchema.STR_ATTRIBUTE];
			uint type = (uint)dr[LElementMPCTableSchema.STR_TYPE];
			elemCS.nType = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_MPC;

			elemCS.aNodeK.Add((uint)dr[LElementMPCTableSchema.STR_NODE]);
			// A list with an unparsable item refuses the row (null) instead of dropping its nodes.
			List<uint> aListedNodeK = StringToNodeKList((string)dr[LElementMPCTableSchema.STR_NODE_LIST]);
			if(aListedNodeK == null)
				return null;
			elemCS.aNodeK.AddRange(aListedNodeK);

			return elemCS;
		}

		/// <summary>
		/// The first node goes to the node column; nodes [3, 5, 7] give 3 there and "5,7" in the
		/// list. At least one node is needed, or indexing throws.
		/// </summary>
		public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
		{
			int nDBdataLength = aDBdata.Length;

			T_ELEM_CS elemCS = aDBdata[0] as T_ELEM_CS;
			if(elemCS == null)
				return null;

			T_SPRO_D_CS sproCS = aDBdata[1] as T_SPRO_D_CS;
			if(sproCS == null)
				return null;

			DataRow dr = _dt.NewRow();
			dr[LElementMPCTableSchema.STR_ID] = Key;

			dr[LElementMPCTableSchema.STR_ATTRIBUTE] = elemCS.SproK;
			dr[LElementMPCTableSchema.STR_TYPE] = sproCS.nElemType;
			dr[LElementMPCTableSchema.STR_NODE] = elemCS.aNodeK[0];

			List<uint> nodeKList = new List<uint>();
			// Starts at index 1 because index 0 already went to the single node column.
			for(int i = 1; i < elemCS.aNodeK.Count; ++i)
			{
				nodeKList.Add(elemCS.aNodeK[i]);
			}
			dr[LElementMPCTableSchema.STR_NODE_LIST] = NodeKListToString(nodeKList);

			return dr;
		}


		/// <summary>
		/// The separator goes only between items, so [5, 7] gives "5,7" and an empty list gives "".
		/// </summary>
		private string NodeKListToString(List<uint> nodeKList)
		{
			StringBuilder sb = new StringBuilder();
			for(int i = 0; i < nodeKList.Count; ++i)
			{
				sb.Append(nodeKList[i]);
				if(i + 1 != nodeKList.Count)
				{
					sb.Append(delemeter);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// All or nothing: one bad entry gives null, so "7,x" gives no list; empty entries are
		/// skipped, so "" gives no keys.
		/// </summary>
		private List<uint> StringToNodeKList(string strNodeList)
		{
			string[] aNodeK = strNodeList.Split(delemeter, StringSplitOptions.RemoveEmptyEntries);
			List<uint> nodeKList = new List<uint>();
			try
			{
				for(int i = 0; i < aNodeK.Length; ++i)
				{
					nodeKList.Add(uint.Parse(aNodeK[i]));
				}
			}
			catch(Exception)
			{
				nodeKList = null;
			}
			return nodeKList;
		}


		/// <summary>
		/// Only attribute column edits matter; a closed database or unreadable record leaves the
		/// type column unchanged.
		/// </summary>
		protected override void OnCellChanged(Int32 rowIndex, Int32 colIndex, object dataValue, string activeText)
		{
			if(colIndex == this.NameToModelColIndex(LElementMPCTableSchema.STR_ATTRIBUTE))
			{
				GTS2D_adp.DBAdapter DBAdp = GTS2D_adp.DBAdapter.GetDocPoint();
				if(!DBAdp.isConnectDB())
					return;

				// The unboxing cast needs the edited value to be a boxed uint, or it throws
				// InvalidCastException.
				uint SproK = (uint)dataValue;
				T_SPRO_D_CS cs_sproD = new T_SPRO_D_CS();
				if(!DBAdp.attrAdapter.GetSpro(SproK, cs_sproD))
					return;


				GridManager.SetDataValue(rowIndex, LElementMPCTableSchema.STR_TYPE, cs_sproD.nElemType);

				GridManager.Refresh();
			}
		}

		protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
		{
			if(GridManager.GetGridModel().HideCols[e.ColIndex])
				return;

			base.OnPrepareViewStyleInfo(e);
		}
	}
}
