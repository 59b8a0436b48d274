/*
 * Converts grid rows of the joint nodal-spring element table to element records and back, in the
 * same layout as the joint table: an ID, a SPRO key, four node keys and the direct column holding
 * GmatK. The only difference is the element type written to outgoing records. Cell edits trigger
 * nothing and hidden columns are not styled.
 */
using System;
using System.Data;
using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;


using gdbAdapter;


namespace GarbeRex
{
	public class LElementTableJointNodalSpringCtrl : TabbedPreTableCtrl
	{
		public LElementTableJointNodalSpringCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
			: base(tableCtrl, schema, table)
		{
		}

		#region Conversion

		/// <summary>
		/// Every column read is unboxed as uint, so a DBNull or differently typed cell throws
		/// InvalidCastException.
		/// </summary>
		protected override object DataRowToDBdata(DataRow dr)
		{
			T_ELEM_CS elemCS = new T_ELEM_CS();

			elemCS.SproK = (uint)dr[LElementJointNodalSpringTableSchema.STR_ATTRIBUTE];

			elemCS.aNodeK.Add((uint)dr[LElementJointNodalSpringTableSchema.STR_NODE1]);
			elemCS.aNodeK.Add((uint)dr[LElementJointNodalSpringTableSchema.STR_NODE2]);
			elemCS.aNodeK.Add((uint)dr[LElementJointNodalSpringTableSchema.STR_NODE3]);
			elemCS.aNodeK.Add((uint)dr[LElementJointNodalSpringTableSchema.STR_NODE4]);

			elemCS.GmatK = (uint)dr[LElementJointNodalSpringTableSchema.STR_DIRECT];

			// This type code is the only thing separating these records from plain joint ones.
			elemCS.nType = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT_NSPR;

			return elemCS;
		}

		/// <summary>
		/// Expects the element record at index 0 and its SPRO record at index 1; either of the
		/// wrong type gives null, and a shorter array throws IndexOutOfRangeException.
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
			dr[LElementJointNodalSpringTableSchema.STR_ID] = Key;

			dr[LElementJointNodalSpringTableSchema.STR_ATTRIBUTE] = elemCS.SproK;

			int Nodenum = elemCS.aNodeK.Count;

			dr[LElementJointNodalSpringTableSchema.STR_NODE1] = elemCS.aNodeK[0];
			dr[LElementJointNodalSpringTableSchema.STR_NODE2] = elemCS.aNodeK[1];
			// Node keys must number at least four; fewer makes these reads throw.
			dr[LElementJointNodalSpringTableSchema.STR_NODE3] = elemCS.aNodeK[2];
			dr[LElementJointNodalSpringTableSchema.STR_NODE4] = elemCS.aNodeK[3];

			dr[LElementJointNodalSpringTableSchema.STR_DIRECT] = elemCS.GmatK;

			return dr;
		}

		#endregion


		#region Grid
		protected override void OnCellChanged(Int32 rowIndex, Int32 colIndex, object dataValue, string activeText)
		{
		}

		/// <summary>
		/// Styling is skipped for hidden columns; visible ones get the base style.
		/// </summary>
		protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
		{
			if (GridManager.GetGridModel().HideCols[e.ColIndex])
				return;

			base.OnPrepareViewStyleInfo(e);


			int nRowHeaderCount = GridManager.GetRowHeaderCount();
			if (e.RowIndex >= nRowHeaderCount)
			{
				if (e.ColIndex != this.NameToModelColIndex(LElementJointNodalSpringTableSchema.STR_ID))
				{
					int ncolIndex = e.ColIndex;
					int nColIndex = this.NameToModelColIndex(LElementJointNodalSpringTableSchema.STR_ATTRIBUTE);
				}
			}
		}
		#endregion
	}
}
