namespace gdbAdapter
{
    /// <summary>
    /// Unit types (the UnitType of UnitText/UnitLable, the argument of cAdapter.GetUnitSystem): each is a
    /// quantity whose unit is built from the force and length units of the unit system (cAdapter.Unit.Dim).
    /// </summary>
    public static class D_UNITSYS
    {
        public const int _NONE = 0;
        /// <summary>Designer default of a unit box that is given its type at run time: no unit.</summary>
        public const int _order = _NONE;
        public const int _LENGTH = 1;
        public const int _DISPLACEMENT = 2;
        public const int _AREA = 3;
        public const int _FORCE = 4;
        public const int _MOMENT = 5;
        public const int _STRESS = 6;
        public const int _PRESSURE = 7;
        /// <summary>Unit weight, subgrade reaction coefficient: F/L^3.</summary>
        public const int _DENSITY = 8;
        /// <summary>F*sec^2/L.</summary>
        public const int _MASS = 9;
        public const int _NOD_MASS = 10;
        /// <summary>F*sec^2/L^4.</summary>
        public const int _MASSDENSITY = 11;
        /// <summary>Rotational mass: F*L*sec^2.</summary>
        public const int _ROMASS = 12;
        public const int _ACCELERATION = 13;
        public const int _GRAVITY = 14;
        public const int _VELOCITY = 15;
        /// <summary>F/L.</summary>
        public const int _SPRING = 16;
        /// <summary>F/L^3.</summary>
        public const int _UNITSPRING = 17;
        /// <summary>Force per length: F/L.</summary>
        public const int _UNITFORCE = 18;
        public const int _UNITLOAD = 19;
        /// <summary>Damping coefficient: F*sec/L.</summary>
        public const int _FSEC_L = 20;
        /// <summary>Flux: L/sec.</summary>
        public const int _FLOWLENG = 21;
        /// <summary>L^3/sec.</summary>
        public const int _FLOWRATE = 22;
        /// <summary>Per unit width: L^3/sec/L.</summary>
        public const int _FLOWRATE_M = 23;
        public const int _TEMPER = 24;
        public const int _TIME = 25;
        public const int _SEC = 26;
        public const int _CPS = 27;
        public const int _FREQUENCY_SEC = 28;
        public const int _ROTACCEL_SEC = 29;
        public const int _DEGREE = 30;
        public const int _RADIAN = 31;
    }

    /// <summary>Length units of the unit system (D_UNIT_INDEX.nBase_Length) and how many of each make a metre.</summary>
    public static class D_UNITSYS_LENGTH
    {
        public const uint _INDEX_MM = 0;
        public const uint _INDEX_CM = 1;
        public const uint _INDEX_M = 2;
        public const uint _INDEX_IN = 3;
        public const uint _INDEX_FT = 4;

        public const double _FACTOR_MM = 1000.0;
        public const double _FACTOR_CM = 100.0;
        public const double _FACTOR_M = 1.0;
        public const double _FACTOR_IN = 1.0 / 0.0254;
        public const double _FACTOR_FT = 1.0 / 0.3048;
    }

    /// <summary>Force units of the unit system (D_UNIT_INDEX.nBase_Force) and how many of each make a newton.</summary>
    public static class D_UNITSYS_FORCE
    {
        public const uint _INDEX_N = 0;
        public const uint _INDEX_KN = 1;
        public const uint _INDEX_KGF = 2;
        public const uint _INDEX_TONF = 3;
        public const uint _INDEX_LBF = 4;
        public const uint _INDEX_KIPS = 5;

        public const double _FACTOR_N = 1.0;
        public const double _FACTOR_KN = 0.001;
        public const double _FACTOR_KGF = 1.0 / 9.80665;
        public const double _FACTOR_TONF = 1.0 / 9806.65;
        public const double _FACTOR_LBF = 1.0 / 4.4482216152605;
        public const double _FACTOR_KIPS = 1.0 / 4448.2216152605;
    }
}
