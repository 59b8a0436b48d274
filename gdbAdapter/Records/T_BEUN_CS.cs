namespace gdbAdapter
{
    /// <summary>Beam end release: condition (nCondition) of an element end, in a boundary set.</summary>
    public class T_BEUN_CS
    {
        public uint BsetK;
        public uint ElemK;
        public uint nCondition;
    }
}
