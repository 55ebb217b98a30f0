namespace Melvemex.MiriNor.EL.DaltavoLanguage.LAL
{
    /// <summary>
    /// Which language a text is looked up in: the interface's, or the output language of the
    /// document's folder system data.
    /// </summary>
    public enum EUsedLanguage
    {
        UILanguage,
        OutputLanguage
    }
}
