namespace GTS2D_dgn
{
    /// <summary>Type of a tunnel design member (T_DTNL_CS.nType): what is checked on it follows from it (EN_DGN_CHECK_ITEM).</summary>
    public enum DesignTunnelType
    {
        eDesignTunnelType_Ground = 0,
        eDesignTunnelType_Shotcrete,
        /// <summary>Invert.</summary>
        eDesignTunnelType_Invader,
        /// <summary>Pillar between tunnels.</summary>
        eDesignTunnelType_CBuffer,
        eDesignTunnelType_Lining,
        eDesignTunnelType_RockBolt,
    }
}
