namespace GTS2D_adp
{
    /// <summary>
    /// A control or dialog that shows localized text; TM calls LangUpdate after the language changes.
    /// </summary>
    public interface ObserverLanguage
    {
        void LangUpdate();
    }
}
