namespace GTS2D_dgn
{
    /// <summary>
    /// Check items of a tunnel design member, by member type (the value is the DesignTunnelType it
    /// belongs to): ground settlement (displacements) for the ground, stresses for the shotcrete,
    /// displacements for the invert and the pillar, axial force for rock bolts. A lining is checked
    /// through its rebar instead (DesignTunnelCheckLiningPage).
    /// </summary>
    public enum EN_DGN_CHECK_ITEM : uint
    {
        GROUNDSETTLEMENT = (uint)DesignTunnelType.eDesignTunnelType_Ground,
        STRESS = (uint)DesignTunnelType.eDesignTunnelType_Shotcrete,
        DISPLACEMENT_STRESS = (uint)DesignTunnelType.eDesignTunnelType_Invader,
        DISPLACEMENT = (uint)DesignTunnelType.eDesignTunnelType_CBuffer,
        AXIAL_FORCE = (uint)DesignTunnelType.eDesignTunnelType_RockBolt,
    }
}
