/*
 * Converts between rows of the 2D element grid and T_ELEM_CS records, and greys out node columns
 * that the row's element type does not use. The Type cell decides how many of NODE1 to NODE8 are
 * read. Corner nodes go to aNodeK and the further nodes of the quadratic types go to aInfoK, so
 * the same column can land in different lists depending on type. When reading back, the type is
 * derived from the two list sizes and nType, and only that type's columns are filled. A change of
 * Type triggers a grid refresh, which re-runs the style pass.
 */
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using System;
using System.Data;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;


namespace GarbeRex
{
	public class ElementTable2DCtrl : TabbedPreTableCtrl
	{
		public ElementTable2DCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
			: base(tableCtrl, schema, table)
		{
		}

		protected override object DataRowToDBdata(DataRow dr)
		{
			T_ELEM_CS xElemData = new T_ELEM_CS();
			xElemData.GmatK = (uint)dr[Element2DTableSchema.STR_ATTRIBUTE];
			// The Type column holds a boxed int, so this cast throws if the cell holds another
			// type.
			int nType = (int)dr[Element2DTableSchema.STR_TYPE];
			// A type that matches none of the four branches yields a record with no node keys and
			// with nType as constructed.
			if (nType == CTCtrlElem2DType.V_TRI)
			{
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE1]);
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE2]);
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE3]);
				xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_2D;
			}
			else if (nType == CTCtrlElem2DType.V_QUAD)
			{
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE1]);
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE2]);
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE3]);
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE4]);
				xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_2D;
			}
			else if (nType == CTCtrlElem2DType.V_Q_TRI)
			{
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE1]);
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE2]);
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE3]);
				// For the quadratic triangle, NODE4 is not a corner: it and NODE5 to NODE6 go to
				// aInfoK. For example, a row with nodes 10,11,12,20,21,22 gives aNodeK [10,11,12]
				// and aInfoK [20,21,22].
				xElemData.aInfoK.Add((uint)dr[Element2DTableSchema.STR_NODE4]);
				xElemData.aInfoK.Add((uint)dr[Element2DTableSchema.STR_NODE5]);
				xElemData.aInfoK.Add((uint)dr[Element2DTableSchema.STR_NODE6]);
				xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_2D;
			}
			else if (nType == CTCtrlElem2DType.V_Q_QUAD)
			{
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE1]);
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE2]);
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE3]);
				xElemData.aNodeK.Add((uint)dr[Element2DTableSchema.STR_NODE4]);
				// The quadratic quad is split the same way: NODE1 to NODE4 go to aNodeK and NODE5
				// to NODE8 go to aInfoK.
				xElemData.aInfoK.Add((uint)dr[Element2DTableSchema.STR_NODE5]);
				xElemData.aInfoK.Add((uint)dr[Element2DTableSchema.STR_NODE6]);
				xElemData.aInfoK.Add((uint)dr[Element2DTableSchema.STR_NODE7]);
				xElemData.aInfoK.Add((uint)dr[Element2DTableSchema.STR_NODE8]);
				xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_2D;
			}
			return xElemData;
		}

		public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
		{
			int nArrLen = aDBdata.Length;
			// aDBdata must hold the element at index 0 and its material base record at index 1; a
			// null or differently typed entry yields no row.
			T_ELEM_CS xElemData = aDBdata[0] as T_ELEM_CS;
			if (xElemData == null) return null;
			T_GMAT_BASE_CS xGmatCoreData = aDBdata[1] as T_GMAT_BASE_CS;
			if (xGmatCoreData == null) return null;
			DataRow row = _dt.NewRow();
			row[Element2DTableSchema.STR_ID] = Key;
			row[Element2DTableSchema.STR_ATTRIBUTE] = xElemData.GmatK;
			// Type is recomputed from the list sizes and nType rather than read from a stored
			// value; if Get2DType returns a value matching no branch below, no node cells are
			// filled.
			int nType = CTCtrlElem2DType.Get2DType(xElemData.aNodeK.Count, xElemData.aInfoK.Count, xElemData.nType);
			row[Element2DTableSchema.STR_TYPE] = nType;
			if (nType == CTCtrlElem2DType.V_TRI)
			{
				int nSize = xElemData.aNodeK.Count;
				row[Element2DTableSchema.STR_NODE1] = xElemData.aNodeK[0];
				row[Element2DTableSchema.STR_NODE2] = xElemData.aNodeK[1];
				row[Element2DTableSchema.STR_NODE3] = xElemData.aNodeK[2];
			}
			else if (nType == CTCtrlElem2DType.V_QUAD)
			{
				int nSize = xElemData.aNodeK.Count;
				row[Element2DTableSchema.STR_NODE1] = xElemData.aNodeK[0];
				row[Element2DTableSchema.STR_NODE2] = xElemData.aNodeK[1];
				row[Element2DTableSchema.STR_NODE3] = xElemData.aNodeK[2];
				row[Element2DTableSchema.STR_NODE4] = xElemData.aNodeK[3];
			}
			else if (nType == CTCtrlElem2DType.V_Q_TRI)
			{
				int nNodeSize = xElemData.aNodeK.Count;
				int nInfoSize = xElemData.aInfoK.Count;
				row[Element2DTableSchema.STR_NODE1] = xElemData.aNodeK[0];
				row[Element2DTableSchema.STR_NODE2] = xElemData.aNodeK[1];
				row[Element2DTableSchema.STR_NODE3] = xElemData.aNodeK[2];
				// The aInfoK entries continue the column numbering right after the corner nodes,
				// mirroring how DataRowToDBdata split them.
				row[Element2DTableSchema.STR_NODE4] = xElemData.aInfoK[0];
				row[Element2DTableSchema.STR_NODE5] = xElemData.aInfoK[1];
				row[Element2DTableSchema.STR_NODE6] = xElemData.aInfoK[2];
			}
			else if (nType == CTCtrlElem2DType.V_Q_QUAD)
			{
				int nNodeSize = xElemData.aNodeK.Count;
				int nInfoSize = xElemData.aInfoK.Count;
				row[Element2DTableSchema.STR_NODE1] = xElemData.aNodeK[0];
				row[Element2DTableSchema.STR_NODE2] = xElemData.aNodeK[1];
				row[Element2DTableSchema.STR_NODE3] = xElemData.aNodeK[2];
				row[Element2DTableSchema.STR_NODE4] = xElemData.aNodeK[3];
				row[Element2DTableSchema.STR_NODE5] = xElemData.aInfoK[0];
				row[Element2DTableSchema.STR_NODE6] = xElemData.aInfoK[1];
				row[Element2DTableSchema.STR_NODE7] = xElemData.aInfoK[2];
				row[Element2DTableSchema.STR_NODE8] = xElemData.aInfoK[3];
			}
			return row;
		}

		protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
		{
			// 2D Element의 Type이 바뀌면 열의 색을 적용해줌
			if (colIndex == NameToModelColIndex(Element2DTableSchema.STR_TYPE))
			{
				// The refresh restyles the node columns, so the greyed cells follow the new type.
				GridManager.Refresh();
			}
		}

		protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
		{
			// Hidden columns are skipped before the base styling is applied.
			if (GridManager.GetGridModel().HideCols[e.ColIndex]) return;
			base.OnPrepareViewStyleInfo(e);
			int nCountRowHeader = GridManager.GetRowHeaderCount();
			// Header rows are never greyed.
			if (e.RowIndex < nCountRowHeader) return;
			
			// ID, Attribute, Type 열은 비활성화를 시키지 않는다.
			if (e.ColIndex == NameToModelColIndex(Element2DTableSchema.STR_ID) ||
			e.ColIndex == NameToModelColIndex(Element2DTableSchema.STR_ATTRIBUTE) ||
			e.ColIndex == NameToModelColIndex(Element2DTableSchema.STR_TYPE)) return;
			object cellValue = GridManager.GetDataValue(e.RowIndex, Element2DTableSchema.STR_TYPE);
			// When Type is empty or not an int, every node column keeps the base style.
			if (cellValue == DBNull.Value || cellValue.GetType() != typeof(int)) return;



			// 열의 수가 적은 절점정보에 대해서, Type에 맞게 열의 색을 바꿔줌
			int nType = (int)cellValue;
			// Resulting rules: NODE1 to NODE3 stay active; NODE4 is greyed only for V_TRI; NODE5
			// and NODE6 for V_TRI and V_QUAD; NODE7 for V_TRI, V_QUAD, V_Q_TRI and -1; and NODE8
			// for every type except V_Q_QUAD and -1.
			if (e.ColIndex == NameToModelColIndex(Element2DTableSchema.STR_NODE4))
			{
				if (nType == CTCtrlElem2DType.V_TRI)
				{
					SetStyleDisable(e.Style);
				}
			}
			else if (e.ColIndex == NameToModelColIndex(Element2DTableSchema.STR_NODE5))
			{
				if (nType == CTCtrlElem2DType.V_TRI ||
				nType == CTCtrlElem2DType.V_QUAD)
				{
					SetStyleDisable(e.Style);
				}
			}
			else if (e.ColIndex == NameToModelColIndex(Element2DTableSchema.STR_NODE6))
			{
				if (nType == CTCtrlElem2DType.V_TRI ||
				nType == CTCtrlElem2DType.V_QUAD)
				{
					SetStyleDisable(e.Style);
				}
			}
			else if (e.ColIndex == NameToModelColIndex(Element2DTableSchema.STR_NODE7))
			{
				if (nType == CTCtrlElem2DType.V_TRI ||
				nType == CTCtrlElem2DType.V_QUAD ||
				nType == CTCtrlElem2DType.V_Q_TRI ||
				nType == -1)
				{
					SetStyleDisable(e.Style);
				}
			}
			else if (e.ColIndex == NameToModelColIndex(Element2DTableSchema.STR_NODE8))
			{
				if (nType != CTCtrlElem2DType.V_Q_QUAD && nType != -1)
				{
					SetStyleDisable(e.Style);
				}
			}
		}
	}
}
