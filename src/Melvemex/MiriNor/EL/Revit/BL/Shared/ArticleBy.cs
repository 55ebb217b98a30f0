namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    /// <summary>
    /// Which dictionary property carries a symbol's article: its article code or its light fixture code.
    /// </summary>
    public enum ArticleBy
    {
        Undefined,
        ArticleCode,
        LightFixtureCode
    }
}
