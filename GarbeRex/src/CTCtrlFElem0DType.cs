/*
 * Defines the single 0D element type, nodal mass with value 31, and offers it as a fixed choice in
 * a grid combo-box cell. The static dictionary pairs each type value with its display name, and
 * Is0DType and SproTypeToString answer lookups against it. CTCtrlFElem0DAttribute uses Is0DType to
 * filter Spro records.
 */
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing.Design;
using System.Collections.Generic;
using GTS2D_adp;

namespace GarbeRex
{
	public class CTCtrlFElem0DType : CellTypeCtrl
	{
		public static readonly uint V_FNMAS;
		public static readonly string D_FNMAS;

		public static readonly Dictionary<uint, string> dicSproTypeToString;
		static CTCtrlFElem0DType()
		{
			V_FNMAS = 31;
			D_FNMAS = "NodalMass";

			dicSproTypeToString = new Dictionary<uint, string>();
			dicSproTypeToString.Add( V_FNMAS, D_FNMAS );
		}
		/// <summary>
		/// True only for 31; every other value, including 0, is not 0D.
		/// </summary>
		public static bool Is0DType( uint sproType )
		{
			if ( sproType == V_FNMAS )
			{
				return true;
			}
			return false;
		}
		
		public static string SproTypeToString( uint sproType )
		{
			// A type missing from the dictionary throws KeyNotFoundException rather than returning
			// null.
			return dicSproTypeToString[ sproType ];
		}
		//////////////////////////////////////////////////////////////
		// constructor & destructor
		public static CTCtrlFElem0DType CreateInstance( GridStyleInfo style )
		{
			return new CTCtrlFElem0DType( style );

		}
		// initial define for Combobox
		public CTCtrlFElem0DType( GridStyleInfo style )
			:
			base( style )
		{

		}
		// Implement CellTypeCtrl
		override public void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;
			_style.ExclusiveChoiceList = true;
			_style.ShowButtons = GridShowButtons.Hide;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;
			// The choice list is built once here from the dictionary, not from the database.
			_style.DataSource = GetDataTable();
		}
		private DataTable GetDataTable()
		{
			DataTable dt = GetEmptyDataTable( typeof( uint ), typeof( string ) );
			foreach ( uint v in dicSproTypeToString.Keys )
			{
				// Each entry becomes one (value, name) row; with the one registered entry the list
				// holds 31 / NodalMass.
				dt.Rows.Add( new object[] { v, dicSproTypeToString[ v ] } );	
			}

			return dt;
		}
	}
}
