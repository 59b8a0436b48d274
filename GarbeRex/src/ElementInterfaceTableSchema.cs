/*
 * Describes the column layout of the interface element tab: an ID key, attribute and type columns
 * with their own cell controls, and six node columns that default to 0. Header texts are localized
 * once, when the type is first used, and each instance is linked to the parent schema passed to
 * it.
 */
using GTS2D_adp;
using System;

namespace GarbeRex
{
	public class ElementInterfaceTableSchema : PreTableSchema
	{
		public const string NAME = "Interface";

		public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
		public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
		public static readonly string STR_TYPE = TM._LS("IDS_TYPE");

		public static readonly string STR_NODE1 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1");
		public static readonly string STR_NODE2 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2");
		public static readonly string STR_NODE3 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3");
		public static readonly string STR_NODE4 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4");
		public static readonly string STR_NODE5 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE5");
		public static readonly string STR_NODE6 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE6");
		public ElementInterfaceTableSchema(PreTableSchema parent)
			: base()
		{
			Name = ElementInterfaceTableSchema.NAME;
			CommandName = String.Empty;
			DisplayName = TM._LS("IDS_CMD_INTERFACE");
			Parent = parent;
			Columns = new PreColumnSchema[]{
			    new PreColumnSchema(STR_ID, typeof(uint), false, false, false, null),    // ID
			    new PreColumnSchema(STR_ATTRIBUTE, typeof(uint), false, false, false, 0	,CTCtrlElemInterfaceAttribute.CreateInstance),
			    new PreColumnSchema(STR_TYPE, typeof(int), false, false, false, null, CTCtrlElemInterfaceType.CreateInstance),
				new PreColumnSchema(STR_NODE1, typeof(uint), false, false, false, 0 ),
				new PreColumnSchema(STR_NODE2, typeof(uint), false, false, false, 0 ),
				new PreColumnSchema(STR_NODE3, typeof(uint), false, false, false, 0 ),
				new PreColumnSchema(STR_NODE4, typeof(uint), false, false, false, 0 ),
				new PreColumnSchema(STR_NODE5, typeof(uint), false, false, false, 0 ),
				new PreColumnSchema(STR_NODE6, typeof(uint), false, false, false, 0 )
			};
			// The primary key is chosen by position, so ID must remain the first column.
			PrimaryKeyColumn = Columns[0];
		}
	}
}
