namespace gdbAdapter
{
    /// <summary>Layers and modeler import called by GTS2D_adp.</summary>
    public partial class CGeomAdapter
    {
        public bool GetLayr(uint key, T_LAYR_CS data) => Tbl<T_LAYR_CS>().Get(key, data);
        public int GetLayrKeyList(out uint[] keys) => Tbl<T_LAYR_CS>().KeyList(out keys);

        /// <summary>Geometry from the modeler's file: no modeler file format is known to this database, so nothing is imported.</summary>
        public bool ImportFromModeler(string fileName) => false;
    }
}
