/*
 * Shows a checked list of the entries held by the table's part column and reports which ones are
 * checked. On Load the list is filled from the part column's DataTable with every item checked.
 * The table is kept so that checked indices can be mapped back to part values. The label text
 * follows the current language: the control registers with TM while it has a window handle and
 * reapplies the text on each LangUpdate.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data;


using GTS2D_adp;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    /// <summary>
    /// UserControl to Select Part Numbers
    /// </summary>
    public class PartNumber : UserControl, ObserverLanguage
    {
        /// <summary>
        /// Its rows are in the same order as the list items, so row i backs item i, which
        /// SelectedPartNumbers relies on.
        /// </summary>
        private DataTable _dt;

        private ActiveDialog _activeDialog;
        private PostTableCtrl _tableCtrl;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckedListBox lstPartNumber;
        private System.Windows.Forms.Label label1;

        public PartNumber(ActiveDialog activeDialog, PostTableCtrl tableCtrl)
        {
            _activeDialog = activeDialog;
            _tableCtrl = tableCtrl;

            InitializeComponent();
            ApplyLanguage();
        }

        private void PartNumber_Load(object sender, EventArgs e)
        {
            UpdateItems();
        }
        
        /// <summary>
        /// Appends items without clearing the list first, so calling it a second time would
        /// duplicate every item; only the Load handler calls it.
        /// </summary>
        private void UpdateItems()
        {
            lstPartNumber.BeginUpdate();

            PostPartColumnSchema schema = _tableCtrl.Schema[PostPartColumnSchema.NameSC]
                as PostPartColumnSchema;

            _dt = schema.GetDataTable();

            // Add Items
            foreach (DataRow row in _dt.Rows)
            {
                lstPartNumber.Items.Add(row[DataTableHelper.DisplayMember],true);
            }

            lstPartNumber.EndUpdate();
        }

        private void ApplyLanguage()
        {
            this.label1.Text = GTS2D_adp.TM._LS("IDS_POSITION");
        }

        /// <summary>
        /// Returns a copy, so checking items later does not change an array already handed out.
        /// </summary>
        public string[] CheckedItems
        {
            get
            {
                string[] checkedItems = new string[this.lstPartNumber.CheckedItems.Count];
                this.lstPartNumber.CheckedItems.CopyTo(checkedItems, 0);
                return checkedItems;
            }
        }

        public int[] CheckedIndices
        {
            get
            {
                int[] checkedIndices = new int[this.lstPartNumber.CheckedIndices.Count];
                this.lstPartNumber.CheckedIndices.CopyTo(checkedIndices, 0);
                return checkedIndices;
            }
        }

        /// <summary>
        /// Maps each checked index to the ValueMember of the row at that index. Example: rows with
        /// values 3, 5 and 9, with items 0 and 2 checked, give {3, 9}. Before Load the list is
        /// empty, so the result is an empty array.
        /// </summary>
        public uint[] SelectedPartNumbers
        {
            get
            {
                uint[] selectedPartNumbers = new uint[this.lstPartNumber.CheckedIndices.Count];

                for (int i = 0; i < this.lstPartNumber.CheckedIndices.Count; ++i)
                {
                    selectedPartNumbers[i] = (uint)_dt.Rows[this.lstPartNumber.CheckedIndices[i]][DataTableHelper.ValueMember];
                }
                return selectedPartNumbers;
            }
        }



        /// <summary>
        /// Attaching here and detaching in OnHandleDestroyed ties the language subscription to the
        /// lifetime of the window handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            TM.INSTANCE.LangAttach(this); //for supporting multilanguage
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this); //for supporting multilanguage
            base.OnHandleDestroyed(e);
        }

        void ObserverLanguage.LangUpdate()
        {
            this.ApplyLanguage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstPartNumber = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lstPartNumber
            // 
            this.lstPartNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPartNumber.CheckOnClick = true;
            this.lstPartNumber.FormattingEnabled = true;
            this.lstPartNumber.IntegralHeight = false;
            this.lstPartNumber.Location = new System.Drawing.Point(2, 26);
            this.lstPartNumber.Margin = new System.Windows.Forms.Padding(2);
            this.lstPartNumber.Name = "lstPartNumber";
            this.lstPartNumber.Size = new System.Drawing.Size(84, 20);
            this.lstPartNumber.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "위치";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PartNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lstPartNumber);
            this.Controls.Add(this.label1);
            this.Name = "PartNumber";
            this.Size = new System.Drawing.Size(88, 48);
            this.Load += new System.EventHandler(this.PartNumber_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
