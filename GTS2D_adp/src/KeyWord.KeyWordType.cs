namespace GTS2D_adp
{
    public partial class KeyWord
    {
        /// <summary>
        /// Values of KeyWord.Type: a function such as SIN(), a variable written in brackets such as
        /// [A], and a sum of variables. Keywords made without a type have -1.
        /// </summary>
        public static class KeyWordType
        {
            public const int kFunction = 1;
            public const int kVariable = 2;
            public const int kSum = 3;
        }
    }
}
