namespace gdbAdapter
{
    /// <summary>A unit system: its force (D_UNITSYS_FORCE) and length (D_UNITSYS_LENGTH) units.</summary>
    public struct D_UNIT_INDEX
    {
        public uint nBase_Force;
        public uint nBase_Length;

        /// <summary>With <paramref name="bDefault"/> the database's own units, kN and m; else N and mm (the zero indices).</summary>
        public D_UNIT_INDEX(bool bDefault)
        {
            nBase_Force = bDefault ? D_UNITSYS_FORCE._INDEX_KN : D_UNITSYS_FORCE._INDEX_N;
            nBase_Length = bDefault ? D_UNITSYS_LENGTH._INDEX_M : D_UNITSYS_LENGTH._INDEX_MM;
        }
    }
}
