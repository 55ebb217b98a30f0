namespace Melvemex.Revit.Utils.RevitDefinitions
{
    /// <summary>
    /// Attributes of the definitions in this namespace.
    /// </summary>
    public static class DefinitionAttributes
    {
        /// <summary>
        /// The caption a release year shows for a definition; one per year.
        /// </summary>
        [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
        public class VersionCaptionAttribute : Attributes.RevitVersionAttribute
        {
            public VersionCaptionAttribute(int version, string caption) : base(version, caption)
            {
            }
        }
    }
}
