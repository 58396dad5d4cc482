using taldario.DynamicTranslator;

namespace taldario.PDFArchitect
{
    /// <summary>
    /// An edit of a document that Undo can take back. Declared here, it hides System.Action in
    /// this namespace.
    /// </summary>
    public interface Action
    {
        string getToolTip(Translator translator);
    }
}
