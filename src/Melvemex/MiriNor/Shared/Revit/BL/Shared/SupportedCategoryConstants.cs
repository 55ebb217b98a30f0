namespace Melvemex.MiriNor.Shared.Revit.BL.Shared
{
    /// <summary>
    /// Entries that stand for no supported value; a symbol id holding the name of
    /// InvalidSymbolIdEntry is a placeholder.
    /// </summary>
    public static class SupportedCategoryConstants
    {
        public const string InvalidSymbolIdEntry = nameof(InvalidSymbolIdEntry);
    }
}
