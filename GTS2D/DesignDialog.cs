using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_dgn;
using MLib;

namespace GTS2D
{
    /// <summary>
    /// Dialog of the design commands: the design pages of GTS2D_dgn that a command opens on the current
    /// screen, one tab each, with OK and Cancel. OK calls each page's OnOK in tab order and closes when all
    /// succeed; Cancel stores nothing. Pages that store their changes at once (the member pages) have no
    /// OnOK, and a dialog holding only such pages has a Close button instead.
    /// </summary>
    public class DesignDialog : MFormBase
    {
        private readonly TabControl _tabs = new TabControl();
        private readonly Button _btnOK = new Button();
        private readonly Button _btnCancel = new Button();
        private readonly List<Control> _pages = new List<Control>();
        private readonly List<Func<bool>> _okActions = new List<Func<bool>>();

        public DesignDialog(string title)
        {
            Name = "DesignDialog";
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            NDlgType = MFormBaseType.Modeless;
            ShowInTaskbar = false;
            SetInitPos(MFormBaseInitPos._PARENT_CENTER);

            _tabs.Location = new Point(4, 4);
            _btnOK.Size = _btnCancel.Size = new Size(75, 23);
            _btnOK.Text = TM._LS("IDS_OK");
            _btnCancel.Text = TM._LS("IDS_CANCEL");
            _btnOK.Click += (s, e) => { if (OnOK()) { DialogResult = DialogResult.OK; Close(); } };
            _btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            AcceptButton = _btnOK;
            CancelButton = _btnCancel;
            Controls.AddRange(new Control[] { _tabs, _btnOK, _btnCancel });
            Fit();
        }

        /// <summary>The pages, in tab order.</summary>
        public IList<Control> Pages
        {
            get { return _pages.AsReadOnly(); }
        }

        public TabControl Tabs
        {
            get { return _tabs; }
        }

        /// <summary>Adds a page in a tab named <paramref name="title"/>; <paramref name="onOK"/> (the page's OnOK) stores it on OK, null for a page that stores at once.</summary>
        public void AddPage(string title, Control page, Func<bool> onOK)
        {
            TabPage tab = new TabPage(title);
            page.Location = new Point(3, 3);
            tab.Controls.Add(page);
            _tabs.TabPages.Add(tab);
            _pages.Add(page);
            if (onOK != null)
            {
                _okActions.Add(onOK);
            }
            Fit();
        }

        /// <summary>Calls each page's OnOK in tab order; false (the dialog stays open) at the first page that refuses.</summary>
        public bool OnOK()
        {
            foreach (Func<bool> ok in _okActions)
            {
                if (!ok())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Sizes the tabs to the largest page and puts the buttons under them, right-aligned.</summary>
        private void Fit()
        {
            Size page = new Size(300, 120);
            foreach (Control p in _pages)
            {
                page = new Size(Math.Max(page.Width, p.Width), Math.Max(page.Height, p.Height));
            }
            _tabs.Size = new Size(page.Width + 14, page.Height + 32);
            int y = _tabs.Bottom + 6;
            _btnCancel.Location = new Point(_tabs.Right - _btnCancel.Width, y);
            _btnOK.Location = new Point(_btnCancel.Left - 6 - _btnOK.Width, y);
            bool closeOnly = _pages.Count > 0 && _okActions.Count == 0;
            _btnOK.Visible = !closeOnly;
            _btnCancel.Text = closeOnly ? TM._LS("IDS_CLOSE") : TM._LS("IDS_CANCEL");
            ClientSize = new Size(_tabs.Right + 4, _btnCancel.Bottom + 6);
        }

        /// <summary>
        /// The window the design command opens on the screen of analysis <paramref name="screen"/>
        /// (FormMain.ModuleName: "Tunnel", "Slope", "Consolidation", ...), or null when no design page of
        /// GTS2D_dgn serves the command there.
        /// DESIGNGROUP (Tunnel): DesignGroupForm. TUNNELMEMBER / ADJACENTSTRUCTUREMEMBER (Tunnel):
        /// DesignMemberPage on its tunnel member / adjacent building tab. DESIGNOPTION (Slope):
        /// DesignSlopeOptionPage, or DesignSlopeOptionPage_KR for nation _KR. DESIGNOPTION (Consolidation):
        /// DesignConsolidationPage and DesignConsolidationResultAnalsysPage.
        /// </summary>
        public static Form ForCommand(string command, string screen)
        {
            switch (command)
            {
                case "DESIGNGROUP":
                    return screen == "Tunnel" ? new DesignGroupForm() : null;
                case "TUNNELMEMBER":
                case "ADJACENTSTRUCTUREMEMBER":
                    if (screen != "Tunnel")
                    {
                        return null;
                    }
                    DesignDialog members = new DesignDialog(TM._LS("Design Member", "IDS_DGN_MEMBER"));
                    DesignMemberPage memberPage = new DesignMemberPage();
                    members.AddPage(members.Text, memberPage, null);
                    if (command == "ADJACENTSTRUCTUREMEMBER")
                    {
                        memberPage.SelectKey(0, 0);
                    }
                    return members;
                case "DESIGNOPTION":
                    if (screen == "Slope")
                    {
                        DesignDialog slope = new DesignDialog(TM._LS("Design Option", "IDS_DGN_OPTION"));
                        if (DBAdapter.GetNationCode() == EN_NATION_CODE._KR)
                        {
                            DesignSlopeOptionPage_KR page = new DesignSlopeOptionPage_KR();
                            slope.AddPage(TM._LS("Slope", "IDS_DGN_SLOPE"), page, page.OnOK);
                        }
                        else
                        {
                            DesignSlopeOptionPage page = new DesignSlopeOptionPage();
                            slope.AddPage(TM._LS("Slope", "IDS_DGN_SLOPE"), page, page.OnOK);
                        }
                        return slope;
                    }
                    if (screen == "Consolidation")
                    {
                        DesignDialog consol = new DesignDialog(TM._LS("Design Option", "IDS_DGN_OPTION"));
                        // The settlement page reads the document when it is first shown, so it is the first tab.
                        DesignConsolidationPage settle = new DesignConsolidationPage();
                        DesignConsolidationResultAnalsysPage analysis = new DesignConsolidationResultAnalsysPage();
                        consol.AddPage(TM._LS("Allowable Settlement", "IDS_DGN_CONSOL_SETTLE"), settle, settle.OnOK);
                        consol.AddPage(TM._LS("Result Analysis", "IDS_DGN_RESULTANAL"), analysis, analysis.OnOK);
                        return consol;
                    }
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Opens the design job of <paramref name="command"/> over <paramref name="owner"/>: the member
        /// dialog without blocking the main window, so that objects can be picked in the model view while it
        /// is open; the others modally. False when no design page serves the command on this screen.
        /// </summary>
        public static bool Run(Form owner, string command, string screen)
        {
            Form form = ForCommand(command, screen);
            if (form == null)
            {
                return false;
            }
            if (command == "TUNNELMEMBER" || command == "ADJACENTSTRUCTUREMEMBER")
            {
                form.Show(owner);
            }
            else
            {
                using (form)
                {
                    form.ShowDialog(owner);
                }
            }
            return true;
        }
    }
}
