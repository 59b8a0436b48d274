/*
 * Holds the single shared element table schema, whose four inner schemas define the 1D, 2D,
 * interface and ETC tabs. The ID constants index both that array and the DB helper's tab controls.
 * LangUpdate renews the display name after a language change.
 */
using GTS2D_adp;
using System;

namespace GarbeRex
{
	public class ElementTableSchema : PreTableSchema
	{
		public const string NAME = "ElementTable";

		public static readonly int ID_1D = 0;
		public static readonly int ID_2D = 1;
		public static readonly int ID_INTF = 2;
		public static readonly int ID_ETC = 3;

		private static ElementTableSchema _instance;

		public static ElementTableSchema GetInstance()
		{
			if (_instance == null) _instance = new ElementTableSchema();
			return _instance;
		}

		private ElementTableSchema()
		{
			Name = ElementTableSchema.NAME;
			DisplayName = TM._LS("IDS_TB_ELEMENT_TABLE");
			// CommandName is the upper-cased Name, "ELEMENTTABLE".
			CommandName = Name.ToUpper();

			// The array order must match ID_1D through ID_ETC, and each inner schema gets this
			// schema as its parent.
			InnerTableSchema = new PreTableSchema[4] { new Element1DTableSchema(this), new Element2DTableSchema(this), new ElementInterfaceTableSchema(this), new ElementETCTableSchema(this)};

			Icon = GarbeRex.Properties.Resources.elementtable_16;
		}

		public override void LangUpdate()
		{
			base.LangUpdate();
			DisplayName = TM._LS("IDS_TB_ELEMENT_TABLE");
		}

	}
}
