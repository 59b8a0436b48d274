/*
 * Converts selection filter flags to and from localized labels and picks one filter out of a
 * combined set. GetFirstSelectFilter walks FilterOrder. ToString turns one type or a union of
 * types into labels joined by '&'. StringToSelectType reverses that by matching each label against
 * the same localized strings, so both directions depend on the same text keys.
 * IsPrimitiveSelectType classifies single types on its own.
 */
using MAF.UI.Forms.Docking;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GTS2D_adp {
	public static class EnumSelectType {
		/// <summary>
		/// Priority order for GetFirstSelectFilter: the earliest entry whose bits are all present
		/// in the filter wins.
		/// </summary>
		public static readonly SelectType[] FilterOrder = new SelectType[]{
			SelectType._SHAPE,
			SelectType._POINT,
			SelectType._CURVE,
			SelectType._SURFACE,
			SelectType._MESH,
			SelectType._NODE,
			SelectType._ELEMENT,
			SelectType._1D_ELEM,
			SelectType._2D_ELEM,
			SelectType._EDGE,
			SelectType._SLOPE_GRID,
			SelectType._SYMBOL,
		};

		public static SelectType GetFirstSelectFilter(SelectType filters) {

			foreach(SelectType type in EnumSelectType.FilterOrder) {
				// Every bit of the entry must be set, so an entry made of several bits matches
				// only when all of them are in filters. When nothing matches, the result is _NONE.
				if((filters & type) == type) {
					return type;
				}
			}
			return SelectType._NONE;
		}
		
		public static bool IsPrimitiveSelectType(SelectType type) {
			// Only exact single values match here, so a union of flags falls to default and
			// returns false. _SHAPE and _SYMBOL are not listed and also return false. _DIMENSION,
			// _LEADER and _MTEXT return true even though FilterOrder omits them.
			switch(type) {
				case SelectType._POINT:
				case SelectType._CURVE:
				case SelectType._SURFACE:
				case SelectType._MESH:
				case SelectType._NODE:
				case SelectType._ELEMENT:
				case SelectType._1D_ELEM:
				case SelectType._2D_ELEM:
				case SelectType._EDGE:
                case SelectType._SLOPE_GRID:
                case SelectType._DIMENSION:
                case SelectType._LEADER:
                case SelectType._MTEXT:
					return true;
				default:
					return false;
			}
		}

		public static string ToString(SelectType type) {
			switch(type) {
				case SelectType._SHAPE:
					return TM._LS("IDS_ADP_SELCCTRL_GEOMETRICSHAPE");
				case SelectType._POINT:
					return TM._LS("IDS_POINT");
				case SelectType._CURVE:
					return TM._LS("IDS_CURVE");
				case SelectType._SURFACE:
					return TM._LS("IDS_SURFACE");
				case SelectType._MESH:
					return TM._LS("IDS_MESH");
				case SelectType._NODE:
					return TM._LS("IDS_NODE");
				case SelectType._ELEMENT:
					return TM._LS("IDS_ELEMENT");
				case SelectType._1D_ELEM:
					return TM._LS("IDS_1DELEM");
				case SelectType._2D_ELEM:
					return TM._LS("IDS_ADP_SELCCTRL_2DELEM");
				case SelectType._EDGE:
					return TM._LS("IDS_ADP_SELCCTRL_EDGE");
				case SelectType._SLOPE_GRID:
					return TM._LS("IDS_ADP_SELCCTRL_SLOPEGRID");
				case SelectType._SYMBOL:
					return TM._LS("IDS_ADP_SELCCTRL_SYMBOL");
			    case SelectType._NONE:
			        return String.Empty;
				// Reached for combined flags and for any single value not listed above. When all
				// bits of _SHAPE are present, its one label stands in for the point, curve and
				// surface labels. In the same way, _ELEMENT replaces the 1D and 2D labels. Each
				// label is followed by '&' and the trailing one is trimmed, so _POINT|_MESH yields
				// the point label, '&', then the mesh label.
				default:
					StringBuilder builder = new StringBuilder();
					if((type & SelectType._SHAPE) == (SelectType._SHAPE)) {
						builder.Append(TM._LS("IDS_ADP_SELCCTRL_GEOMETRICSHAPE")); builder.Append('&');
					} else {
						if((type & SelectType._POINT) == (SelectType._POINT)) {
							builder.Append(TM._LS("IDS_POINT")); builder.Append('&');
						}
						if((type & SelectType._CURVE) == (SelectType._CURVE)) {
							builder.Append(TM._LS("IDS_CURVE")); builder.Append('&');
						}
						if((type & SelectType._SURFACE) == (SelectType._SURFACE)) {
							builder.Append(TM._LS("IDS_SURFACE")); builder.Append('&');
						}
					}
					if((type & SelectType._MESH) == (SelectType._MESH)) {
						builder.Append(TM._LS("IDS_MESH")); builder.Append('&');
					}
					if((type & SelectType._NODE) == (SelectType._NODE)) {
						builder.Append(TM._LS("IDS_NODE")); builder.Append('&');
					}
					if((type & SelectType._ELEMENT) == (SelectType._ELEMENT)) {
						builder.Append(TM._LS("IDS_ELEMENT")); builder.Append('&');
					} else {
						if((type & SelectType._1D_ELEM) == (SelectType._1D_ELEM)) {
							builder.Append(TM._LS("IDS_1DELEM")); builder.Append('&');
						}
						if((type & SelectType._2D_ELEM) == (SelectType._2D_ELEM)) {
							builder.Append(TM._LS("IDS_ADP_SELCCTRL_2DELEM")); builder.Append('&');
						}
					}
					if((type & SelectType._EDGE) == (SelectType._EDGE)) {
						builder.Append(TM._LS("IDS_ADP_SELCCTRL_EDGE")); builder.Append('&');
					}
					if((type & SelectType._SLOPE_GRID) == (SelectType._SLOPE_GRID)) {
						builder.Append(TM._LS("IDS_ADP_SELCCTRL_SLOPEGRID")); builder.Append('&');
					}
					if((type & SelectType._SYMBOL) == (SelectType._SYMBOL)) {
						builder.Append(TM._LS("IDS_ADP_SELCCTRL_SYMBOL")); builder.Append('&');
					}
					return builder.ToString().TrimEnd('&');
			}
		}

		/// <summary>
		/// The same character that ToString appends and that StringToSelectType splits on.
		/// </summary>
		public const char Delemeter = '&';

		public static SelectType StringToSelectType(string str) {
			// A whole-string match against one label is tried first, so a single label returns its
			// type without any splitting.
			if(str == TM._LS("IDS_ADP_SELCCTRL_GEOMETRICSHAPE")) {
				return SelectType._SHAPE;
			}
			if(str == TM._LS("IDS_POINT")) {
				return SelectType._POINT;
			}
			if(str == TM._LS("IDS_CURVE")) {
				return SelectType._CURVE;
			}
			if(str == TM._LS("IDS_SURFACE")) {
				return SelectType._SURFACE;
			}
			if(str == TM._LS("IDS_MESH")) {
				return SelectType._MESH;
			}
			if(str == TM._LS("IDS_NODE")) {
				return SelectType._NODE;
			}
			if(str == TM._LS("IDS_ELEMENT")) {
				return SelectType._ELEMENT;
			}
			if(str == TM._LS("IDS_1DELEM")) {
				return SelectType._1D_ELEM;
			}
			if(str == TM._LS("IDS_ADP_SELCCTRL_2DELEM")) {
				return SelectType._2D_ELEM;
			}
			if(str == TM._LS("IDS_ADP_SELCCTRL_EDGE")) {
				return SelectType._EDGE;
			}
			if(str == TM._LS("IDS_ADP_SELCCTRL_SLOPEGRID")) {
				return SelectType._SLOPE_GRID;
			}
			if(str == TM._LS("IDS_ADP_SELCCTRL_SYMBOL")) {
				return SelectType._SYMBOL;
			}

			SelectType result = SelectType._NONE;
			// Otherwise each '&'-separated piece is matched on its own and its flag is OR-ed in.
			// Pieces that match no label are skipped, so text with no known label yields _NONE.
			string[] strs = str.Split('&');
			foreach(string s in strs) {
				if(s == TM._LS("IDS_ADP_SELCCTRL_GEOMETRICSHAPE")) {
					result |= SelectType._SHAPE;
					continue;
				}
				if(s == TM._LS("IDS_POINT")) {
					result |= SelectType._POINT;
					continue;
				}
				if(s == TM._LS("IDS_CURVE")) {
					result |= SelectType._CURVE;
					continue;
				}
				if(s == TM._LS("IDS_SURFACE")) {
					result |= SelectType._SURFACE;
					continue;
				}
				if(s == TM._LS("IDS_MESH")) {
					result |= SelectType._MESH;
					continue;
				}
				if(s == TM._LS("IDS_NODE")) {
					result |= SelectType._NODE;
					continue;
				}
				if(s == TM._LS("IDS_ELEMENT")) {
					result |= SelectType._ELEMENT;
					continue;
				}
				if(s == TM._LS("IDS_1DELEM")) {
					result |= SelectType._1D_ELEM;
					continue;
				}
				if(s == TM._LS("IDS_ADP_SELCCTRL_2DELEM")) {
					result |= SelectType._2D_ELEM;
					continue;
				}
				if(s == TM._LS("IDS_ADP_SELCCTRL_EDGE")) {
					result |= SelectType._EDGE;
					continue;
				}
				if(s == TM._LS("IDS_ADP_SELCCTRL_SLOPEGRID")) {
					result |= SelectType._SLOPE_GRID;
					continue;
				}
				if(s == TM._LS("IDS_ADP_SELCCTRL_SYMBOL")) {
					result |= SelectType._SYMBOL;
					continue;
				}

			}
			return result;
		}
	}
}
