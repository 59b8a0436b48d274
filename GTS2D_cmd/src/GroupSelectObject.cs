using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;

namespace GTS2D_cmd
{
    /// <summary>
    /// Picks model objects of one of several kinds: a radio button per kind of SelectTypeList and one select button
    /// whose kind follows the checked radio. The picked keys (or element edges, for SelectType._EDGE) are those of
    /// the select button.
    /// </summary>
    public class GroupSelectObject : UserControl
    {
        private readonly FlowLayoutPanel _radios = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26, AutoSize = true };
        private readonly SelectButton _btnSelect = new SelectButton();
        private readonly List<RadioButton> _rdo = new List<RadioButton>();
        private int _selectedIndex = -1;

        /// <summary>The kinds offered, in radio order; add them before the control is shown.</summary>
        public List<SelectType> SelectTypeList { get; } = new List<SelectType>();

        public GroupSelectObject()
        {
            _btnSelect.Appearance = Appearance.Button;
            _btnSelect.Dock = DockStyle.Top;
            _btnSelect.MultiSelectionMode = true;
            _btnSelect.InActiveForm = true;
            _btnSelect.SelectMode = true;
            Controls.Add(_btnSelect);
            Controls.Add(_radios);
        }

        /// <summary>Index in SelectTypeList of the checked kind; -1 before one is chosen.</summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                BuildRadios();
                _selectedIndex = value >= 0 && value < SelectTypeList.Count ? value : (SelectTypeList.Count > 0 && value >= 0 ? 0 : -1);
                for (int i = 0; i < _rdo.Count; i++) _rdo[i].Checked = i == _selectedIndex;
                if (_selectedIndex >= 0 && _btnSelect.SelectType != SelectTypeList[_selectedIndex])
                {
                    _btnSelect.DeselectSelectedKeys();
                    _btnSelect.SelectType = SelectTypeList[_selectedIndex];
                }
            }
        }

        /// <summary>The checked kind (the first one when none is checked yet).</summary>
        public SelectType SelectedType =>
            _selectedIndex >= 0 ? SelectTypeList[_selectedIndex] : (SelectTypeList.Count > 0 ? SelectTypeList[0] : SelectType._NONE);

        public List<uint> GetSelectedKeyList() => _btnSelect.GetSelectedKeyList();

        public Dictionary<uint, EdgeSide> GetSelectedEdgeDictionary() => _btnSelect.GetSelectedEdgeDictionary();

        protected override void OnLoad(EventArgs e)
        {
            BuildRadios();
            if (_selectedIndex < 0 && SelectTypeList.Count > 0) SelectedIndex = 0;
            base.OnLoad(e);
        }

        private void BuildRadios()
        {
            if (_rdo.Count == SelectTypeList.Count) return;
            _radios.Controls.Clear();
            _rdo.Clear();
            for (int i = 0; i < SelectTypeList.Count; i++)
            {
                int index = i;
                var rdo = new RadioButton { AutoSize = true, Text = TypeText(SelectTypeList[i]) };
                rdo.CheckedChanged += (s, e) => { if (rdo.Checked && _selectedIndex != index) SelectedIndex = index; };
                _rdo.Add(rdo);
                _radios.Controls.Add(rdo);
            }
        }

        private static string TypeText(SelectType type)
        {
            switch (type)
            {
                case SelectType._NODE: return TM._LS("IDS_NODE");
                case SelectType._1D_ELEM: return TM._LS("IDS_BEAM_ELEM");
                case SelectType._2D_ELEM: return TM._LS("IDS_ELEMENT");
                case SelectType._EDGE: return TM._LS("IDS_SURFACE");
                case SelectType._MESH: return TM._LS("IDS_MESH_SET");
            }
            return type.ToString();
        }
    }
}
