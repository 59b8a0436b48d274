namespace gdbAdapter
{
    /// <summary>Meshes, nodes and elements called by GTS2D_adp.</summary>
    public partial class CMeshAdapter
    {
        public bool GetMesh(uint key, T_MESH_CS data) => Tbl<T_MESH_CS>().Get(key, data);
        public int GetMeshKeyList(out uint[] keys) => Tbl<T_MESH_CS>().KeyList(out keys);
        /// <summary>Key of the mesh named <paramref name="name"/>, 0 when there is none.</summary>
        public uint GetMeshKey(string name) => Tbl<T_MESH_CS>().FindByName(name);
        /// <summary>A mesh set name no mesh has yet.</summary>
        public string GetNewMeshSet() => Tbl<T_MESH_CS>().NewName("Mesh Set-");
        public bool GetNode(uint key, T_NODE_CS data) => Tbl<T_NODE_CS>().Get(key, data);
        public int GetNodeKeyList(out uint[] keys) => Tbl<T_NODE_CS>().KeyList(out keys);
        public int GetElemKeyList(out uint[] keys) => Tbl<T_ELEM_CS>().KeyList(out keys);
        public bool GetElem(uint key, T_ELEM_CS data) => Tbl<T_ELEM_CS>().Get(key, data);

        /// <summary>Clears the mesh a create dialog previews in the view.</summary>
        public void MeshPreviewClear()
        {
            if (Doc != null) PreViewState.For(Doc).PreviewElemK.Clear();
        }
    }
}
