namespace gdbAdapter
{
    public partial class cAdapter
    {
        /// <summary>Takes the D_CMD codes and keys of the changes made since the last call; returns their count.</summary>
        public int GetUpdateBuffer(out int[] arrCommand, out uint[] arrKey)
        {
            if (Doc == null)
            {
                arrCommand = new int[0];
                arrKey = new uint[0];
                return 0;
            }
            return Doc.TakeUpdateBuffer(out arrCommand, out arrKey);
        }
    }
}
