/*
 * Converts grid rows of the joint element table to element records and back. A row holds an ID, a
 * SPRO key, four node keys and a key in the direct column, which maps to the record's GmatK;
 * outgoing records are always typed as 1D joint elements. Cell edits trigger nothing, and hidden
 * columns skip styling.
 */
using System;
using System.Data;
using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;


using gdbAdapter;


namespace GarbeRex
{
	public class LElementTableJointCtrl : TabbedPreTableCtrl
	{
		public LElementTableJointCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
			: base(tableCtrl, schema, table)
		{
		}

		#region Conversion

		/// <summary>
		/// Each unboxing cast requires the cell to hold a uint; an empty cell (DBNull) throws
		/// InvalidCastException. Nodes are added in the order NODE1 to NODE4.
		/// </summary>
		protected override object DataRowToDBdata(DataRow dr)
		{
			T_ELEM_CS elemCS = new T_ELEM_CS();

			elemCS.SproK = (uint)dr[LElementJointTableSchema.STR_ATTRIBUTE];

			elemCS.aNodeK.Add((uint)dr[LElementJointTableSchema.STR_NODE1]);
			elemCS.aNodeK.Add((uint)dr[LElementJointTableSchema.STR_NODE2]);
			elemCS.aNodeK.Add((uint)dr[LElementJointTableSchema.STR_NODE3]);
			elemCS.aNodeK.Add((uint)dr[LElementJointTableSchema.STR_NODE4]);

			elemCS.GmatK = (uint)dr[LElementJointTableSchema.STR_DIRECT];

			elemCS.nType = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT;

			return elemCS;
		}

		/// <summary>
		/// aDBdata must have at least two items, the element record then its SPRO record; a wrong
		/// type in either slot gives null, fewer items throws.
		/// </summary>
		public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
		{
			int nDBdataLength = aDBdata.Length;

			T_ELEM_CS elemCS = aDBdata[0] as T_ELEM_CS;
			if (elemCS == null)
				return null;

			T_SPRO_D_CS sproCS = aDBdata[1] as T_SPRO_D_CS;
			if (sproCS == null)
				return null;

			DataRow dr = _dt.NewRow();
			dr[LElementJointTableSchema.STR_ID] = Key;

			dr[LElementJointTableSchema.STR_ATTRIBUTE] = elemCS.SproK;

			int Nodenum = elemCS.aNodeK.Count;

			// Reading indexes 0 to 3 needs at least four nodes, or ArgumentOutOfRangeException is
			// thrown.
			dr[LElementJointTableSchema.STR_NODE1] = elemCS.aNodeK[0];
			dr[LElementJointTableSchema.STR_NODE2] = elemCS.aNodeK[1];
			dr[LElementJointTableSchema.STR_NODE3] = elemCS.aNodeK[2];
			dr[LElementJointTableSchema.STR_NODE4] = elemCS.aNodeK[3];

			dr[LElementJointTableSchema.STR_DIRECT] = elemCS.GmatK;

			return dr;
		}

		#endregion


		#region Grid
		protected override void OnCellChanged(Int32 rowIndex, Int32 colIndex, object dataValue, string activeText)
		{
		}

		/// <summary>
		/// Hidden columns return before base styling is applied.
		/// </summary>
		protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
		{
			if (GridManager.GetGridModel().HideCols[e.ColIndex])
				return;

			base.OnPrepareViewStyleInfo(e);


			int nRowHeaderCount = GridManager.GetRowHeaderCount();
			if (e.RowIndex >= nRowHeaderCount)
			{
				if (e.ColIndex != this.NameToModelColIndex(LElementJointTableSchema.STR_ID))
				{
					int ncolIndex = e.ColIndex;
					int nColIndex = this.NameToModelColIndex(LElementJointTableSchema.STR_ATTRIBUTE);
				}
			}
		}
		#endregion
	}
}
