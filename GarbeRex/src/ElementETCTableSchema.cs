/*
 * Describes the column layout of the ETC element tab: an ID key, attribute and type columns that
 * each have their own cell control, one node column, and a text node list that defaults to "0".
 * Header texts are looked up once, when the type is first used.
 */
using GTS2D_adp;
using System;

namespace GarbeRex
{
	public class ElementETCTableSchema : PreTableSchema
	{
		public const string NAME = "ETC";

		public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
		public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
		public static readonly string STR_TYPE = TM._LS("IDS_TYPE");

		public static readonly string STR_NODE = TM._LS("IDS_NODE");
		public static readonly string STR_NODE_LIST = TM._LS("IDS_CMD_NODE_LIST");
		public ElementETCTableSchema(PreTableSchema parent)
			: base()
		{
			Name = ElementETCTableSchema.NAME;
			CommandName = String.Empty;
			DisplayName = TM._LS("IDS_CMD_ETC");
			Parent = parent;
			Columns = new PreColumnSchema[]{
			    new PreColumnSchema(STR_ID, typeof(uint), false, false, false, null),    // ID
			    new PreColumnSchema(STR_ATTRIBUTE, typeof(uint), false, false, false, 0	,CTCtrlElemETCAttribute.CreateInstance),
			    new PreColumnSchema(STR_TYPE, typeof(uint), true, false, false, null, CTCtrlElemETCType.CreateInstance),
				new PreColumnSchema(STR_NODE, typeof(uint), false, false, false, 0 ),
				new PreColumnSchema(STR_NODE_LIST, typeof(string), false, false, false, "0" ),
			};
			// The primary key is taken by position, so the ID column must stay first in the array.
			PrimaryKeyColumn = Columns[0];
		}
	}
}
