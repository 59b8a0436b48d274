using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace gdbAdapter
{
    /// <summary>
    /// What the model (pre) view of an open document works with: the cursor position the view reports, the
    /// pick filters, grip nodes, the mesh previewed by a create dialog and the mesh set those dialogs write to.
    /// Kept per document, not saved; cAdapter and CMeshAdapter read and write it, the view reads it.
    /// </summary>
    public class PreViewState
    {
        private static readonly ConditionalWeakTable<GdbDocument, PreViewState> States = new ConditionalWeakTable<GdbDocument, PreViewState>();

        public static PreViewState For(GdbDocument doc) => States.GetValue(doc, d => new PreViewState());

        /// <summary>Model coordinates of the cursor in the view.</summary>
        public double MouseX, MouseY, MouseZ;

        /// <summary>Extra pick filter modes that are on (mode number to on/off).</summary>
        public Dictionary<int, bool> ExtraFilterMode = new Dictionary<int, bool>();
        /// <summary>The pick filters offered (flags) and the one in use.</summary>
        public int FilterSet, CurrentFilter;
        public bool VisibleGripNode;

        /// <summary>Elements of the mesh a create dialog previews.</summary>
        public List<uint> PreviewElemK = new List<uint>();

        /// <summary>Name of the mesh set the create dialogs put new meshes in.</summary>
        public string CreateDialogMeshSet = "";
    }
}
