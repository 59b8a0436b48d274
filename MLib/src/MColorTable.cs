/*
 * Shows a borderless drop-down color palette under an MColorButton and writes the chosen color
 * back to that button. The constructor loads the button's current color through SetColor, which
 * records it as the initial color and, unless black is allowed, replaces opaque black with ARGB
 * (0,1,1,1). Picking a swatch calls CloseOk, which commits the picker's selection to the button
 * and clears the black flag on both sides. The Cancel button calls CloseCancel, which restores the
 * initial color instead. On load the form places itself directly below the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;

namespace MLib
{
    public class MColorTable : Form
    {
        MColorButton _parentButton;
        /// <summary>
        /// When false, opaque black counts as unset and is replaced by ARGB (0,1,1,1) in both
        /// SetColor and GetColor.
        /// </summary>
        bool _isInitBlack;
        Color _curColor;
        /// <summary>
        /// Color in effect when the palette was opened or last committed; CloseCancel restores it.
        /// </summary>
        Color _iniColor;

        private System.ComponentModel.IContainer components = null;

        public MColorTable()
        {
            InitializeComponent();
        }
        public MColorTable(MColorButton frmButton, bool isInitBlack)
        {
            InitializeComponent();
            _parentButton = frmButton;
            _isInitBlack = isInitBlack;

            SetColor(_parentButton.GetColor());
        }
        public Color GetColor()
        {
            if ( !_isInitBlack ) {
                // Compares ARGB values rather than Color instances, so a named Black and
                // FromArgb(255,0,0,0) both match.
                if ( _curColor.ToArgb() == Color.FromArgb(255,0,0,0).ToArgb() ) {
                    _curColor = Color.FromArgb(0,1,1,1);
                }
            }
            return _curColor;
        }
        public void SetColor(Color color)
        {
            _curColor = _iniColor = color;
            if ( color.ToArgb() == Color.FromArgb(255,0,0,0).ToArgb() ) {
                if ( !_isInitBlack ) {
                    _curColor = _iniColor = Color.FromArgb(0,1,1,1);
                }
            }
            else {
                // Any non-black color ends the black-as-initial state, on the parent button as
                // well as here.
                if ( _parentButton != null ) {
                    _parentButton.IsInitBlack = false;
                }
                _isInitBlack = false;
                _curColor = _iniColor = color;
            }
            // Makes the picker show the color that was just stored.
            colorPickerUIAdv1.SelectedColor = _curColor;
        }
        private void CloseOk()
        {
            if ( _parentButton != null ) {
                _parentButton.IsInitBlack = false;
            }
            _isInitBlack = false;
            // Current and initial colors both take the picked color, so a later cancel keeps this
            // choice.
            _curColor = _iniColor = colorPickerUIAdv1.SelectedItem.Color;
            if ( _parentButton != null ) {
                _parentButton.SetColor(_curColor);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void CloseCancel()
        {
            _curColor = _iniColor;

            // The button's flag is read before SetColor is called on it, so the value from before
            // that call decides whether the local flag is set back to true.
            bool isBlack = ( _parentButton != null ) ? _parentButton.IsInitBlack : false;
            if ( _parentButton != null ) {
                _parentButton.SetColor(_curColor);
            }
            if ( isBlack ) {
                if ( _parentButton != null ) {
                    _parentButton.IsInitBlack = false;
                }
                _isInitBlack = true;
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CloseOk();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseCancel();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.colorPickerUIAdv1 = new Syncfusion.Windows.Forms.Tools.ColorPickerUIAdv();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // colorPickerUIAdv1
            // 
            this.colorPickerUIAdv1.RecentGroup.Name = "Recent Colors";
            this.colorPickerUIAdv1.RecentGroup.Visible = false;
            this.colorPickerUIAdv1.StandardGroup.Name = "Standard Colors";
            this.colorPickerUIAdv1.ThemeGroup.IsSubItemsVisible = true;
            this.colorPickerUIAdv1.ThemeGroup.Name = "Theme Colors";
            this.colorPickerUIAdv1.ColorItemSize = new System.Drawing.Size(13, 13);
            this.colorPickerUIAdv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPickerUIAdv1.HorizontalItemsSpacing = 2;
            this.colorPickerUIAdv1.Location = new System.Drawing.Point(0, 0);
            this.colorPickerUIAdv1.MinimumSize = new System.Drawing.Size(136, 195);
            this.colorPickerUIAdv1.Name = "colorPickerUIAdv1";
            this.colorPickerUIAdv1.SelectedColor = System.Drawing.Color.White;
            this.colorPickerUIAdv1.Size = new System.Drawing.Size(154, 238);
            this.colorPickerUIAdv1.TabIndex = 0;
            this.colorPickerUIAdv1.Text = "colorPickerUIAdv1";
            this.colorPickerUIAdv1.VerticalItemsSpacing = 9;
            this.colorPickerUIAdv1.Picked += new Syncfusion.Windows.Forms.Tools.ColorPickerUIAdv.ColorPickedEventHandler(this.colorPickerUIAdv1_OnPicked);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(0, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(154, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MColorTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(154, 261);
            this.ControlBox = false;
            this.Controls.Add(this.colorPickerUIAdv1);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MColorTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MColorTable";
            this.Load += new System.EventHandler(this.MColorTable_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Syncfusion.Windows.Forms.Tools.ColorPickerUIAdv colorPickerUIAdv1;
        private Button btnCancel;

        private void MColorTable_Load(object sender, EventArgs e)
        {
            if ( _parentButton != null ) {
                int margin = (_parentButton.BorderStyle == BorderStyle.Fixed3D) ? 2 : 0;
                // Drops the form to the button's bottom edge; for a Fixed3D button 20 pixels high
                // the point is (-2, 18) in button coordinates, which PointToScreen converts to
                // screen coordinates.
                Point pt = new Point(ClientRectangle.Location.X - margin, ClientRectangle.Location.Y + (_parentButton.Height) - margin);
                Location = _parentButton.PointToScreen(pt);
            }
            // Sizes the form to the picker plus the Cancel button: 238 + 23 = 261 with the
            // designer sizes.
            Height = colorPickerUIAdv1.Height + btnCancel.Height;
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
        }

        /// <summary>
        /// A single pick commits and closes at once, with no separate confirm step.
        /// </summary>
        private void colorPickerUIAdv1_OnPicked(object sender, Syncfusion.Windows.Forms.Tools.ColorPickerUIAdv.ColorPickedEventArgs args)
        {
            CloseOk();
        }
    }
}
