using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace gdbAdapter
{
    /// <summary>
    /// What the post view of an open document shows and edits: the current result keys, the flow path and
    /// arbitrary flow line settings, the on-curve diagram being edited and the iso-surface options. Kept per
    /// document, not saved; CPostViewAdapter reads and writes it.
    /// </summary>
    public class PostViewState
    {
        private static readonly ConditionalWeakTable<GdbDocument, PostViewState> States = new ConditionalWeakTable<GdbDocument, PostViewState>();

        public static PostViewState For(GdbDocument doc) => States.GetValue(doc, d => new PostViewState());

        // current result keys (0: none chosen, the view then takes the first one there is)
        public uint POsifK, ContourK, P1dcsK, PXpntK, PCrsfK, GridK, GridPointK, GridCircleK;
        public bool PCrsfReset;
        public int SliceIndex = -1;

        // flow paths
        public uint FlowPathPLsifK, SelectedFlowPathK;
        public int FlowPathThick = 2, FlowPathArrowCount = 3, FlowPathArrowSize = 5, FlowPathError;
        public uint FlowPathColor = 0x0000FF;
        public bool FlowPathSingleMode, FlowPathUsePreView = true, FlowPathMode, FlowPathSelectMode;
        public int FlowPathChangeType;
        public uint FlowPathChangeKey;

        // arbitrary flow line
        public bool FlowArbitrary;
        public int FlowArbitraryType;
        public double[] FlowArbitraryX = new double[3], FlowArbitraryZ = new double[3];

        // on-curve diagram: the diagram being edited (a new one while SelectedDiagK is 0)
        public T_OCUV_CS Diag = new T_OCUV_CS();
        public uint SelectedDiagK;
        public bool DiagMode, DiagEditMode, DiagUsePreview = true;
        public int DiagSetMode, DiagChangeType;
        public uint DiagChangeKey;

        // display
        public int DisplayMode;
        public bool PVistSensitive;
        public List<uint> MultiIsoPVtifK = new List<uint>();
        public double IsoValue;
        public bool IsoWithContour;
        public List<uint> SelectionKeys = new List<uint>();
        public int SelectionType;
    }
}
