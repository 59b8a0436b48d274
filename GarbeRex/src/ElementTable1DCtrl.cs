/*
 * Converts between rows of the 1D element grid and T_ELEM_CS records, and keeps the Type cell in
 * step with the chosen attribute. A row becomes a record keyed by its property (SproK), with the
 * type code mapped to an element type constant and exactly two nodes. The reverse direction needs
 * both the element and its property record, and takes Type from the property rather than from the
 * element. When the attribute cell changes, the property is read from the connected DB and its
 * element type is written into the row.
 */
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using System;
using System.Data;

namespace GarbeRex
{
	public class ElementTable1DCtrl : TabbedPreTableCtrl
	{
		public ElementTable1DCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
			: base(tableCtrl, schema, table)
		{
		}

		protected override object DataRowToDBdata(DataRow dr)
		{
			T_ELEM_CS xElemData = new T_ELEM_CS();
			xElemData.SproK = (uint)dr[Element1DTableSchema.STR_ATTRIBUTE];
			// An unlisted type (interface, pile) is an undefined 1D element.
			xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_1D_UNDEF;
			// Both beam codes, V_BEAM and V_BEAM_EQLN, map to one element type, so the record
			// cannot tell them apart; on reload, Type comes from the property instead.
			switch((uint)dr[Element1DTableSchema.STR_TYPE])
			{
				case CTCtrlElem1DType.V_BEAM: xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_1D_BEAM; break;
				case CTCtrlElem1DType.V_BEAM_EQLN: xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_1D_BEAM; break;
				case CTCtrlElem1DType.V_GGRD: xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_1D_GGRD; break;
				case CTCtrlElem1DType.V_TRUS: xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_1D_TRUSS; break;
				case CTCtrlElem1DType.V_EMTRS: xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_1D_EM_TRUSS; break;
				case CTCtrlElem1DType.V_RBLT: xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_1D_ROCKBOLT; break;
				case CTCtrlElem1DType.V_NAIL: xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_1D_NAIL; break;
				case CTCtrlElem1DType.V_ANCH: xElemData.nType = T_ELEM_CS._D_ELEM_TYPE_1D_ANCHOR; break;
			}
			// Only NODE1 and NODE2 are read, so the record always gets exactly two node keys.
			xElemData.aNodeK.Add((uint)dr[Element1DTableSchema.STR_NODE1]);
			xElemData.aNodeK.Add((uint)dr[Element1DTableSchema.STR_NODE2]);
			return xElemData;
		}

		public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
		{
			int nArrLen = aDBdata.Length;
			// aDBdata must hold the element at index 0 and its property record at index 1; if
			// either is null or of another type, no row is produced.
			T_ELEM_CS xElemData = aDBdata[0] as T_ELEM_CS;
			if (xElemData == null) return null;
			T_SPRO_D_CS xSproPropertyData = aDBdata[1] as T_SPRO_D_CS;
			if (xSproPropertyData == null) return null;
			DataRow row = _dt.NewRow();
			int nSize = xElemData.aNodeK.Count;
			row[Element1DTableSchema.STR_ID] = Key;
			row[Element1DTableSchema.STR_ATTRIBUTE] = xElemData.SproK;
			row[Element1DTableSchema.STR_TYPE] = xSproPropertyData.nElemType;
			// Assumes the element has at least two node keys; only the first two are shown.
			row[Element1DTableSchema.STR_NODE1] = xElemData.aNodeK[0];
			row[Element1DTableSchema.STR_NODE2] = xElemData.aNodeK[1];
			return row;
		}

		protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
		{
			if (colIndex == NameToModelColIndex(Element1DTableSchema.STR_ATTRIBUTE))
			{
				DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
				if (!aDBAdapter.isConnectDB())
				{
					return;
				}

				if (dataValue == null || dataValue == DBNull.Value)	return;
				// Only a boxed uint is accepted; any other value leaves Type as it is.
				if (dataValue.GetType() != typeof(uint)) return;
				uint uSpro = (uint)dataValue;
				T_SPRO_D_CS xSproPropertyData = new T_SPRO_D_CS();
				// If the property cannot be read, Type is left unchanged and the grid is not
				// refreshed.
				if (!aDBAdapter.attrAdapter.GetSpro(uSpro, xSproPropertyData)) return;
				GridManager.SetDataValue(rowIndex, Element1DTableSchema.STR_TYPE, xSproPropertyData.nElemType);
				GridManager.Refresh();
			}
		}
	}
}
