using System;
using System.Drawing;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using GTS2D_adp;

namespace GarbeRex
{
	#region Styles Helper
	/// <summary>
	/// PreTable, PostTable 에서 사용하는 Style Helper 의 Base Class
	/// </summary>
	public abstract class StyleHelper
	{
		protected Color _textColor = Color.Black;
		protected Color _backColor = Color.White;

		protected Color _textColorPreventAppendRow = SystemColors.Control;
		protected Color _backColorPreventAppendRow = SystemColors.Control;

		protected Color _textColorReadOnly = Color.Black;
		protected Color _backColorReadOnly = Color.LightGray;

		protected Color _textColorDisable = Color.Gray;
		protected Color _backColorDisable = Color.LightGray;

		/// <summary>
		/// 새로운 행을 추가할 수 있는 셀인지 설정한다.
		/// </summary>
		public void SetPreventAppendRow(GridStyleInfo style, bool isPrevent)
		{
			// The public bool overloads pick one of the private setters below; each setter
			// overwrites the colours, so the last call wins.
			if (isPrevent)
			{
				this.SetPreventAppendRow(style);
			}
			else
			{
				this.SetWritable(style);
			}			
		}

		/// <summary>
		/// 셀의 수정 여부를 설정한다.
		/// </summary>
		public void SetReadOnly(GridStyleInfo style, bool isReadOnly)
		{
			if (isReadOnly)
			{
				this.SetReadOnly(style);
			}
			else
			{
				this.SetWritable(style);
			}
		}

		/// <summary>
		/// 셀의 활성화 여부를 설정한다.
		/// </summary>
		public void SetEnable(GridStyleInfo style, bool isEnable)
		{
			if (isEnable)
			{
				this.SetEnable(style);
			}
			else
			{
				this.SetDisable(style);
			}
		}

		/// <summary>
		/// The back colour is set from the text-colour field, so these cells take
		/// _textColorPreventAppendRow as their back colour too.
		/// </summary>
		private void SetPreventAppendRow(GridStyleInfo style)
		{
			style.TextColor = this._textColorPreventAppendRow;
			style.BackColor = this._textColorPreventAppendRow;

			style.Enabled = true;

			// Static cell type stops the cell being edited while it stays enabled.
			style.CellType = GridCellTypeName.Static;
			style.ShowButtons = GridShowButtons.Hide;
		}
		
		/// <summary>
		/// Both SetPreventAppendRow(false) and SetReadOnly(false) go through here, so either one
		/// re-enables the cell and shows its buttons.
		/// </summary>
		private void SetWritable(GridStyleInfo style)
		{
			style.TextColor = this._textColor;
			style.BackColor = this._backColor;

			style.Enabled = true;
			style.ShowButtons = GridShowButtons.Show;
		}

		private void SetReadOnly(GridStyleInfo style)
		{
			style.TextColor = this._textColorReadOnly;
			style.BackColor = this._backColorReadOnly;

			style.Enabled = false;
			style.ShowButtons = GridShowButtons.Hide;
		}

		/// <summary>
		/// Restores the normal colours and enables the cell again.
		/// </summary>
		private void SetEnable(GridStyleInfo style)
		{
			style.TextColor = this._textColor;
			style.BackColor = this._backColor;

			style.Enabled = true;
		}

		private void SetDisable(GridStyleInfo style)
		{
			style.TextColor = this._textColorDisable;
			style.BackColor = this._backColorDisable;			
			
			style.Enabled = false;
			// A disabled cell also loses its value, so switching it back to enabled leaves the
			// cell empty.
			style.CellValue = DBNull.Value;
		}
	}


	/// <summary>
	/// PreTable 에서 사용하는 Style Helper 의 Base Class
	/// </summary>
	public abstract class TableStyleHelper : StyleHelper
	{
		public static readonly GridVisualStyles VisualStyle = GridVisualStyles.Office2003;

		protected Color _headerCellGradientForeColor = SystemColors.Control;
		protected Color _headerCellGradientBackColor = SystemColors.ControlLightLight;

		
		/// <summary>
		/// Row Header Style 을 설정한다.
		/// </summary>
		public void SetRowHeader(GridStyleInfo style)
		{
			// Row headers use a vertical gradient and are left aligned, while column headers use a
			// horizontal gradient and are centred.
			style.Interior = new BrushInfo(GradientStyle.Vertical, _headerCellGradientForeColor, _headerCellGradientBackColor);
			style.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			this.SetHeader(style);
		}

		/// <summary>
		/// Column Header Style 을 설정한다.
		/// </summary>
		public void SetColumnHeader(GridStyleInfo style)
		{
			style.Interior = new BrushInfo(GradientStyle.Horizontal, _headerCellGradientForeColor, _headerCellGradientBackColor);
			style.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.SetHeader(style);
		}

		/// <summary>
		/// Header Cell 의 Border 색상을 설정한다.
		/// </summary>
		public void SetHeaderBorder(GridStyleInfo style)
		{
			// Light left and top edges with dark right and bottom edges give the header a raised
			// look.
			style.Borders.Left = new GridBorder(GridBorderStyle.Solid, SystemColors.ButtonHighlight, GridBorderWeight.Thin);
			style.Borders.Top = new GridBorder(GridBorderStyle.Solid, SystemColors.ButtonHighlight, GridBorderWeight.Thin);
			style.Borders.Right = new GridBorder(GridBorderStyle.Solid, SystemColors.ButtonShadow, GridBorderWeight.Thin);
			style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, SystemColors.ButtonShadow, GridBorderWeight.Thin);
		}
		
		private void SetHeader(GridStyleInfo style)
		{
			// A new font copy is made from CommonParam.gridFont before Bold is set on this style's
			// font.
			style.Font = new GridFontInfo(CommonParam.gridFont);
			style.Font.Bold = true;
			style.VerticalAlignment = GridVerticalAlignment.Middle;
		}

	}


	/// <summary>
	/// PreTable 에서 사용하는 Style Helper
	/// </summary>
	public class PreTableStyleHelper : TableStyleHelper
	{
		private static PreTableStyleHelper _instance = null;

		/// <summary>
		/// Constructor
		/// </summary>
		protected PreTableStyleHelper()
		{
		}

		/// <summary>
		/// PreTableStyleHelper 의 인스턴스를 반환한다.
		/// </summary>
		public static PreTableStyleHelper GetInstance()
		{
			if (_instance == null)
			{
				_instance = new PreTableStyleHelper();
			}

			return _instance;
		}
	}
	/// <summary>
	/// PostTable 에서 사용하는 Style Helper
	/// </summary>
	public class PostTableStyleHelper : TableStyleHelper
	{
		private static PostTableStyleHelper _instance = null;

		/// <summary>
		/// Both title colours keep the default Color value unless they are assigned, and
		/// SetTitleCell applies them as they stand.
		/// </summary>
		protected Color _titleCellTextColor;
		protected Color _titleCellBackColor;
		
		protected Color _cStripeRow = Color.LightCyan;

		/// <summary>
		/// Constructor
		/// </summary>
		protected PostTableStyleHelper()
		{
			// Read-only cells in result tables keep a white back colour instead of light grey.
			this._backColorReadOnly = Color.White;
		}

		/// <summary>
		/// PostTableStyleHelper 의 인스턴스를 반환한다.
		/// </summary>
		public static PostTableStyleHelper GetInstance()
		{
			// Singleton shared by all result tables; this lazy check assumes it is only called
			// from the UI thread.
			if (_instance == null)
			{
				_instance = new PostTableStyleHelper();
			}

			return _instance;
		}

		/// <summary>
		/// Title Cell 색상을 설정한다.
		/// </summary>
		public void SetTitleCell(GridStyleInfo style)
		{
			style.TextColor = _titleCellTextColor;
			style.BackColor = _titleCellBackColor;
		}

		/// <summary>
		/// 줄무늬 행 색상을 설정한다.
		/// </summary>
		public void SetStripeRow(GridStyleInfo style)
		{
			style.BackColor = _cStripeRow;
		}


	}
	#endregion
}
