namespace gdbAdapter
{
    /// <summary>Design group of tunnel members (T_DTNL_CS.DgrpK); its name is unique.</summary>
    public class T_DGRP_CS
    {
        public string strName = "";
    }
}
