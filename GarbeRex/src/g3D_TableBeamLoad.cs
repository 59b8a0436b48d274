/*
 * Schema classes that describe table layouts. TableSchema holds a name, command name, display name
 * and icon and registers with the language manager; PreTableSchema adds a column list indexed by
 * name, a primary key column and optional inner tab schemas. BeamLoadTableSchema is a table with
 * one inner FE tab, and BeamLoadFETableSchema defines that tab's eleven columns, keyed by Key.
 */
using System;
using System.Collections.Generic;

using gdbAdapter;


using GTS2D_adp;

namespace GarbeRex
{
    public abstract class TableSchema : ObserverLanguage
    {
        protected TableSchema _parent;
        protected string _strName;
        protected string _strCommandName;
        protected string _strDisplayName;
		protected System.Drawing.Bitmap _icon;

		public abstract void LangUpdate();

		/// <summary>
		/// Prefixes only the parent's Name, not its FullName, so one level is used: the FE tab
		/// under BeamLoadTable gives "BeamLoadTableFE".
		/// </summary>
		public string FullName
        {
            get
            {
                if (_parent == null)
                    return _strName;
                else
                    return _parent.Name + _strName;
            }
        }

        public string Name
        {
            get { return _strName; }
            protected set { _strName = value; }
        }

        public string CommandName
        {
            get { return _strCommandName; }
            protected set { _strCommandName = value; }
        }

        public string DisplayName
        {
            get { return _strDisplayName; }
            protected set { _strDisplayName = value; }
        }

		public System.Drawing.Bitmap Icon
		{
			get { return _icon; }
			protected set { _icon = value; }
		}

		/// <summary>
		/// Each schema attaches itself to the language manager on construction and detaches only in
		/// its finalizer.
		/// </summary>
		public TableSchema()
		{
			TM.INSTANCE.LangAttach(this);
		}

		~TableSchema()
		{
			TM.INSTANCE.LangDetach(this);
		}
    }

    public abstract class PreTableSchema : TableSchema
    {
        private PreColumnSchema _primaryKeyColumn;
        private PreColumnSchema[] _aTableSchemaColumn;

		private bool _allowAddNewRow = true;
		private Dictionary<string, PreColumnSchema> _dicColumn = new Dictionary<string, PreColumnSchema>();

		private PreTableSchema[] _aInnerTableSchema;

		public PreTableSchema Parent
		{
			get { return _parent as PreTableSchema; }
			protected set { _parent = value; }
		}

		public bool AllowAddNewRow
		{
			get { return _allowAddNewRow; }
			protected set { _allowAddNewRow = value; }
		}

        public PreColumnSchema PrimaryKeyColumn
        {
            get { return _primaryKeyColumn; }
            protected set { _primaryKeyColumn = value; }
        }

        /// <summary>
        /// The setter adds every column to the name dictionary, so column names must be unique and
        /// the setter is meant to be called once; a repeated name makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public PreColumnSchema[] Columns
        {
            get { return _aTableSchemaColumn; }
            protected set
            {
                _aTableSchemaColumn = value;
                if (_aTableSchemaColumn != null)
                {
                    foreach (PreColumnSchema col in _aTableSchemaColumn)
                        _dicColumn.Add(col.Name, col);
                }
            }
        }
		/// <summary>
		/// Returns null for an unknown column name instead of throwing; a null name still throws,
		/// since only KeyNotFoundException is caught.
		/// </summary>
		public PreColumnSchema this[string name]
		{
			get
			{
				PreColumnSchema ret;
				try
				{
					ret = _dicColumn[name];
				}
				catch (KeyNotFoundException)
				{
					ret = null;
				}

				return ret;
			}
		}

		public bool HasInnerTab { get { return _aInnerTableSchema != null; } }

        public PreTableSchema[] InnerTableSchema
        {
            get { return _aInnerTableSchema; }
            protected set { _aInnerTableSchema = value; }
        }


        /// <summary>
        /// Calls PreColumnSchema.ResetId before the derived constructor creates its columns, so
        /// each schema's columns are numbered from a fresh start.
        /// </summary>
        protected PreTableSchema()
        {
			PreColumnSchema.ResetId();
        }


		public override void LangUpdate() { }
	}

    /// <summary>
    /// beam load틱에서 fe틱
    /// </summary>
    public class BeamLoadFETableSchema : PreTableSchema
    {
        /// <summary>
        /// The localized strings are read once, when the type is initialized, and serve as column
        /// names and dictionary keys, so they keep the language active at that time.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
		public static readonly string STR_ELEMENT = TM._LS("IDS_CMD_DISPSETTING_ELEM");
        public static readonly string STR_LOAD_TYPE = TM._LS("IDS_CMD_LOAD_TYPE");
        public static readonly string STR_LOADING_TYPE = TM._LS("IDS_CMD_LOADING_TYPE");
        public static readonly string STR_DIRECTION = TM._LS("IDS_DIRECTION");
        public static readonly string STR_PROJECTION = TM._LS("IDS_CMD_BEAMLOAD_PROJECTION");
        public static readonly string STR_X1 = "X1";
        public static readonly string STR_X2 = "X2";
        public static readonly string STR_P1 = "P1";
        public static readonly string STR_P2 = "P2";

		public const string NAME = "FE";

		public BeamLoadFETableSchema(PreTableSchema parent)
		{
			this.Name = NAME;
			this.CommandName = string.Empty;
			this.DisplayName = TM._LS("IDS_CMD_FE"); //FE

			this.Parent = parent;
			// Column order matters: Columns[0] becomes the primary key, and the key column passes
			// null where the other columns pass 0, false or 0.0.
			PreColumnSchema[] acol = new PreColumnSchema[]
						{
							new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
							new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, 0, CTCtrlLoadSet.CreateInstance),
							new PreColumnSchema(STR_ELEMENT, typeof(uint), false, false, false, 0),
							new PreColumnSchema(STR_LOAD_TYPE, typeof(int), false, false, false, 0, CTCtrlLbldLoadType.CreateInstance),
							new PreColumnSchema(STR_LOADING_TYPE, typeof(int), false, false, false, 0, CTCtrlLbldLoadingType.CreateInstance),
							new PreColumnSchema(STR_DIRECTION, typeof(int), false, false, false, 0,  CTCtrlLbldDirection.CreateInstance),
							new PreColumnSchema(STR_PROJECTION, typeof(bool), false, false, false, false, CTCtrlCheckBox.CreateInstance),
							new PreColumnSchema(STR_X1, typeof(double), false, false, false, 0.0d),
							new PreColumnSchema(STR_X2, typeof(double), false, false, false, 0.0d),
							new PreColumnSchema(STR_P1, typeof(double), false, false, false, 0.0d),
							new PreColumnSchema(STR_P2, typeof(double), false, false, false, 0.0d)
						};
			this.Columns = acol;
			this.PrimaryKeyColumn = Columns[0];
		}
    }

    /// <summary>
    /// beam load
    /// </summary>
    public class BeamLoadTableSchema : PreTableSchema
    {
        public const string NAME = "BeamLoadTable";

        /// <summary>
        /// Index of the FE tab, matching its position in InnerTableSchema and the tab
        /// BeamLoadTableDBHelper reads from the tab array.
        /// </summary>
        public static readonly int ID_FE = 0;

        private static BeamLoadTableSchema _instance;

        #region Singleton
        /// <summary>
        /// Creates the schema on first call and returns the same instance after that; the
        /// constructor is public, so other instances can still be made directly.
        /// </summary>
        public static BeamLoadTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new BeamLoadTableSchema();

            return _instance;
        }

        public BeamLoadTableSchema()
        {
            this.Name = NAME;
            // Gives the command name "BEAMLOADTABLE".
            this.CommandName = Name.ToUpper();
            this.DisplayName = TM._LS("IDS_TB_BEAMLOAD_TABLE");

            this.InnerTableSchema = new PreTableSchema[] { new BeamLoadFETableSchema(this) };
            this.Icon = global::GarbeRex.Properties.Resources.nodetable_16;
        }
        #endregion


		/// <summary>
		/// Refreshes only this table's display name; the inner FE schema's strings are not reloaded
		/// here.
		/// </summary>
		public override void LangUpdate()
		{
			base.LangUpdate();
			this.DisplayName = TM._LS("IDS_TB_BEAMLOAD_TABLE");
		}
	}
}
