namespace Melvemex.Shared.General.TransferLayer.DictionaryDefinitions
{
    /// <summary>
    /// Names of the dictionary's property definitions.
    /// </summary>
    public static class PropertyDefinitions
    {
        public static class EN
        {
            public const string c_ArticleCode = "ArticleCode";
            public const string c_LightFixtureCode = "LightFixtureCode";
            public const string c_LightFixturePower = "LightFixturePower";
        }
    }
}
