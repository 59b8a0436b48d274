/*
 * Column schemas for post-processing result tables. PostColumnSchema sets the default number
 * format and numbers columns from one static counter. PostDataColumnSchema ties a column to an
 * output component and reads its unit from the database. The selectable columns record which
 * dialog control they feed and build its choice list: step names from step records, element parts
 * by part count, and node flags. The part column also turns a part ID into a position between an
 * element's i and j ends.
 */
using System;
using System.Data;
using System.Linq;

using BCGSoft.Controls.TabStrip;

namespace GarbeRex
{
	#region PostColumnSchema
	public class PostColumnSchema : ColumnSchema
	{
		/// <summary>
		/// This counter is shared by every post column of every table. ResetId sets it back to 0,
		/// and numbering restarts for columns created after that.
		/// </summary>
		private static int	_staticID	= 0;
		
		#region Create
		/// <summary>
		/// The shorter overloads all lead here. By default the column is not hidden, has a null
		/// format, and uses the _NONE unit.
		/// </summary>
		public PostColumnSchema(string name, string headerName, Type type, bool isHide, string format, int unitType)
			:	base(name, headerName, type, isHide, format, unitType)
		{
		}

		public PostColumnSchema(string name, string headerName, Type type)
			: this(name, headerName, type, false, null, gdbAdapter.D_UNITSYS._NONE)
		{}

		public PostColumnSchema(string name, Type type)
			: this(name, name, type, false, null, gdbAdapter.D_UNITSYS._NONE)
		{}

		public PostColumnSchema(string name, string headerName, Type type, string format)
			: this(name, headerName, type, false, format, gdbAdapter.D_UNITSYS._NONE)
		{}

		public PostColumnSchema(string name, Type type, string format)
			: this(name, name, type, false, format, gdbAdapter.D_UNITSYS._NONE)
		{}

		public PostColumnSchema(string name, Type type, int unitType)
			: this(name, name, type, false, null, unitType)
		{}

		public PostColumnSchema(string name, Type type, string format, int unitType)
			: this(name, name, type, false, format, unitType)
		{}

		/// <summary>
		/// "E3" is scientific notation with three decimals: 12345.6 is shown as 1.235E+004.
		/// </summary>
		public static readonly string DEFAULT_FORMAT = "E3";
		protected override string DefaultFormat	{	get	{	return DEFAULT_FORMAT;	}	}
		#endregion

		#region GetNewID & ResetId
		protected override int GetNewID()
		{
			// Post-increment returns the current value and then adds one, so the first column
			// after a reset gets 0.
			return _staticID++;
		}

		public static void ResetId()
		{
			_staticID = 0;
		}
		#endregion
	}
	#endregion

	#region PostDataColumnSchema
	public class PostDataColumnSchema : PostColumnSchema
	{
		private	gdbAdapter.UPFOutputComp	_compID;

		public gdbAdapter.UPFOutputComp	CompID{get{return _compID;}}
		
		public PostDataColumnSchema(string name, string headerName, Type type, bool isHide, string format, gdbAdapter.UPFOutputComp compID)
			:	base(name, headerName, type, isHide, format, ReadUnitType(compID))
		{
			this._compID = compID;
		}

		private static int ReadUnitType(gdbAdapter.UPFOutputComp compID)
		{
			GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
			int typeUnitID = 0;
			// Fails construction when the unit type cannot be read, so a table with an unknown
			// component is never built; the unit read here is passed to the base.
			if(db.postAdapter.GetUnitType((uint)compID, ref typeUnitID) == false)
			{
				throw new Exception("DB에서 UnitType 가져오기 실패");
			}
			return typeUnitID;
		}

		public PostDataColumnSchema(string name, Type type, gdbAdapter.UPFOutputComp compID)
			: this(name, name, type, false, null, compID)
		{}

		/// <summary>
		/// The uint is cast to the enum and passed on unchanged.
		/// </summary>
		public PostDataColumnSchema(string name, Type type, uint compID)
			: this(name, type, (gdbAdapter.UPFOutputComp)compID)
		{}


		public PostDataColumnSchema(string name, Type type, string format, gdbAdapter.UPFOutputComp compID)
			: this(name, name, type, false, format, compID)
		{}
	}
	#endregion

	#region PostSelectableColumnSchema
	public class PostSelectableColumnSchema : PostColumnSchema
	{
		private ActiveDialogControls	_activeDialogControl;

		public PostSelectableColumnSchema(string name, Type type, ActiveDialogControls activeDialogControl)
			: base(name, type)
		{
			_activeDialogControl = activeDialogControl;
		}

		public ActiveDialogControls	ActiveDialogControls
		{
			get {return _activeDialogControl;}
		}
	}
	#endregion

	#region PostStepColumnSchema
	public class PostStepColumnSchema : PostSelectableColumnSchema
	{
		public static readonly string	NameSC	= "Step";

		private DataTable _dt;

		public PostStepColumnSchema()
			: base(NameSC, typeof(uint), ActiveDialogControls.StageStep)
		{
		}
	
		/// <summary>
		/// Each call replaces _dt with a new default table, and each row holds a step key and its
		/// name. With no database connection the table stays empty. Keys whose record cannot be
		/// read are skipped. Before the first call, GetDataTable returns null.
		/// </summary>
		public void MakeDataTable(uint[] aPLsifK)
		{
			_dt = DataTableHelper.GetDefaultDataTable();
			
			GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
			if (!db.isConnectDB()) return;

			gdbAdapter.T_PLSIF_CS plsif = new gdbAdapter.T_PLSIF_CS();
			foreach (uint plsifK in aPLsifK)
			{
				// plsif is reused: each successful read overwrites its fields before the name is
				// copied out.
				if (db.postAdapter.GetPLsif(plsifK, plsif))
				{
					_dt.Rows.Add(plsifK, plsif.strName);
				}
			}
		}
		public override DataTable GetDataTable()
		{
			return _dt;
		}


	}
	#endregion
	
	#region PostPartColumnSchema
	public class PostPartColumnSchema : PostSelectableColumnSchema
	{
		public static readonly string	NameSC	= "Part";

		public const uint ID_PART_I				= 0;	// i
		public const uint ID_PART_1				= 1;	// 1/4
		/// <summary>
		/// ID_PART_2 is the middle part in the five-part list, and ID_PART_C is the middle part in
		/// the three-part list.
		/// </summary>
		public const uint ID_PART_2				= 2;	// 2/4, Center
		public const uint ID_PART_C				= 3;	// 2/4, Center
		public const uint ID_PART_3				= 4;	// 3/4
		public const uint ID_PART_J				= 5;	// j

		private int	_partCount;
		public int	PartCount{get{return _partCount;} set{_partCount=value;}}

		public PostPartColumnSchema(int partCount)
			: base(NameSC, typeof(uint), ActiveDialogControls.PartNumber)
		{
			PartCount = partCount;
		}

		/// <summary>
		/// With 2 parts the list is i and j; with 3 it is i, Center and j; with 5 it is i, 1/4,
		/// 2/4, 3/4 and j. Any other part count yields an empty table.
		/// </summary>
		public override DataTable GetDataTable()
		{
			DataTable dt = DataTableHelper.GetDefaultDataTable();
			
			switch(_partCount)
			{
				case 2:
					dt.Rows.Add(ID_PART_I, GetPartValue(ID_PART_I));
					dt.Rows.Add(ID_PART_J, GetPartValue(ID_PART_J));
					break;

				case 3:
					dt.Rows.Add(ID_PART_I, GetPartValue(ID_PART_I));
					dt.Rows.Add(ID_PART_C, GetPartValue(ID_PART_C));
					dt.Rows.Add(ID_PART_J, GetPartValue(ID_PART_J));
					break;

				case 5:
					dt.Rows.Add(ID_PART_I, GetPartValue(ID_PART_I));
					dt.Rows.Add(ID_PART_1, GetPartValue(ID_PART_1));
					dt.Rows.Add(ID_PART_2, GetPartValue(ID_PART_2));
					dt.Rows.Add(ID_PART_3, GetPartValue(ID_PART_3));
					dt.Rows.Add(ID_PART_J, GetPartValue(ID_PART_J));
					break;
			}
			return dt;
		}
		
		/// <summary>
		/// Each index in the result is a position along the element, not a part ID. With 3 parts,
		/// result[1] reports ID_PART_C (3). For any other part count the array is all false.
		/// </summary>
		public bool[] GetSelectedPartArray(uint[] aSelectedPartNumber)
		{
			bool[]	result	= new bool[_partCount];
			switch(_partCount)
			{
				case 2:
					result[0] = aSelectedPartNumber.Contains(ID_PART_I);
					result[1] = aSelectedPartNumber.Contains(ID_PART_J);
					break;
				
				case 3:
					result[0] = aSelectedPartNumber.Contains(ID_PART_I);
					result[1] = aSelectedPartNumber.Contains(ID_PART_C);
					result[2] = aSelectedPartNumber.Contains(ID_PART_J);
					break;

				case 5:
					result[0] = aSelectedPartNumber.Contains(ID_PART_I);
					result[1] = aSelectedPartNumber.Contains(ID_PART_1);
					result[2] = aSelectedPartNumber.Contains(ID_PART_2);
					result[3] = aSelectedPartNumber.Contains(ID_PART_3);
					result[4] = aSelectedPartNumber.Contains(ID_PART_J);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Uses the same order as GetSelectedPartArray, so the two arrays can be read together by
		/// index.
		/// </summary>
		public uint[] GetPartIDArray()
		{
			uint[] result = new uint[_partCount];
			switch(_partCount)
			{
				case 2:
					result[0] = ID_PART_I;
					result[1] = ID_PART_J;
					break;

				case 3:
					result[0] = ID_PART_I;
					result[1] = ID_PART_C;
					result[2] = ID_PART_J;
					break;

				case 5:
					result[0] = ID_PART_I;
					result[1] = ID_PART_1;
					result[2] = ID_PART_2;
					result[3] = ID_PART_3;
					result[4] = ID_PART_J;
					break;
			}
			return result;
		}


		protected string GetPartValue(uint nPart)
		{
			switch(nPart)
			{
				// Each label begins with a space. An unknown ID returns an empty string.
				case ID_PART_I:	return " i";
				case ID_PART_1:	return " 1/4";
				case ID_PART_2:	return " 2/4";
				case ID_PART_C:	return " Center";
				case ID_PART_3:	return " 3/4";
				case ID_PART_J:	return " j";
			}
			return string.Empty;
		}

		/// <summary>
		/// Interpolates linearly from the i end to the j end. With i at x=0 and j at x=8, the 1/4
		/// part gives 2, 2/4 or Center gives 4, and 3/4 gives 6. An unknown ID leaves x and z as
		/// they were.
		/// </summary>
		public void	GetInterpolatedValue(double ix, double iz, double jx, double jz, ref double x, ref double z, uint nPartID)
		{
			switch(nPartID)
			{
				case PostPartColumnSchema.ID_PART_I:
					x = ix;
					z = iz;
					break;

				case PostPartColumnSchema.ID_PART_J:
					x = jx;
					z = jz;
					break;

				case PostPartColumnSchema.ID_PART_2:
				case PostPartColumnSchema.ID_PART_C:
					x = (ix + jx) / 2;
					z = (iz + jz) / 2;
					break;

				case PostPartColumnSchema.ID_PART_1:
					x = ix * 0.75 + jx * 0.25;
					z = iz * 0.75 + jz * 0.25;
					break;

				case PostPartColumnSchema.ID_PART_3:
					x = ix * 0.25 + jx * 0.75;
					z = iz * 0.25 + jz * 0.75;
					break;
			}
		}
	}
	#endregion

	#region PostNodeColumnSchema
	public class PostNodeColumnSchema : PostSelectableColumnSchema
	{
		public static readonly string	NameSC	= "Node";

		/// <summary>
		/// The stress control looks for ID_NODE_FLAG_CENTER in the selected node flags to decide
		/// whether to add rows.
		/// </summary>
		public const uint ID_NODE_FLAG_CENTER		= 0;
		public const uint ID_NODE_FLAG_NODES		= 1;

		private bool _hasCenter;
		public bool HasCenter{get{return _hasCenter;} set{_hasCenter=value;}}

		private bool _hasNodes;

		public PostNodeColumnSchema(bool hasCenter, bool hasNodes)
			: base(NameSC, typeof(string), ActiveDialogControls.NodeFlag)
		{
			_hasCenter	= hasCenter;
			_hasNodes	= hasNodes;
		}
		
		/// <summary>
		/// A row is added only for each option that is turned on; with both off the table is empty.
		/// </summary>
		public virtual DataTable GetNodeFlagDataTable()
		{
			DataTable dt = DataTableHelper.GetDefaultDataTable();

			if (_hasCenter)	dt.Rows.Add(ID_NODE_FLAG_CENTER, "Center");
			if (_hasNodes)	dt.Rows.Add(ID_NODE_FLAG_NODES,  "Nodes");

			return dt;
		}
		
		/// <summary>
		/// 0 returns "Center", and any other value is written as its number, so 12 gives "12".
		/// </summary>
		protected string GetNodeValue(uint nNodePos)
		{
			if	(nNodePos == PostNodeColumnSchema.ID_NODE_FLAG_CENTER)
					return "Center";

			return nNodePos.ToString();
		}
	}
	#endregion
}
