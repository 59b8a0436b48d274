namespace GTS2D_adp
{
    /// <summary>
    /// Source of language changes (TM): observers attach, detach and are told of a change.
    /// </summary>
    public interface SubjectLanguage
    {
        void LangAttach(ObserverLanguage o);
        void LangDetach(ObserverLanguage o);
        void LangNotify();
    }
}
