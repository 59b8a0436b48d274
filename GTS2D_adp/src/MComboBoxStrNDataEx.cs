/*
 * Owner-drawn combo box that colors its edit text by whether the text matches an existing entry.
 * Matching text uses ControlText and any other text uses NewItemColor. List entries are always
 * drawn in ControlText.
 */
using System;
using MLib;
using System.Windows.Forms;
using System.Drawing;

namespace GTS2D_adp
{
	public class MComboBoxStrNDataEx : MComboBoxStrNData
	{
		private Color _newItemColor = Color.DodgerBlue;

		public MComboBoxStrNDataEx()
			: base()
		{
			// The item height is two pixels less than the font height; the owner-draw-variable
			// mode sends painting through OnDrawItem.
			this.ItemHeight = this.Font.Height - 2;
			this.DrawMode = DrawMode.OwnerDrawVariable;
		}

		public MComboBoxStrNDataEx(System.ComponentModel.IContainer container)
			: base(container)
		{
			this.ItemHeight = this.Font.Height - 2;
			this.DrawMode = DrawMode.OwnerDrawVariable;
		}

		public Color NewItemColor
		{
			get
			{
				return _newItemColor;
			}
			set
			{
				if (_newItemColor == value) return;
				_newItemColor = value;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (Exist(Text))
				ForeColor = SystemColors.ControlText;
			else
				ForeColor = NewItemColor;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();
			// Index -1 is the edit area. It draws Text with the event's fore color, whereas list
			// items always use ControlText.
			if (e.Index != -1)
				e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, SystemBrushes.ControlText, e.Bounds.Left, e.Bounds.Top);
			else
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
					e.Graphics.DrawString(Text, e.Font, brush, e.Bounds.Left, e.Bounds.Top);
			base.OnDrawItem(e);
		}
	}
}
