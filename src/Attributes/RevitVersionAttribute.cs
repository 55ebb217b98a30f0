/*
 * Declares an attribute that tags a field with a Revit version number and a description. Several
 * can sit on one field, since multiple uses are allowed.
 */
#pragma warning disable CS1591

namespace Attributes
{
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
    public class RevitVersionAttribute : System.Attribute
    {
        #region Fields
        private readonly int revitVersion;
        private readonly string attributeDescription;
        #endregion

        #region Properties
        public int RevitVersion
        {
            get
            {
                return revitVersion;
            }
        }

        public string AttributeDescription
        {
            get
            {
                return attributeDescription;
            }
        }
        #endregion

        /// <summary>
        /// Stores both arguments as given, with no checks, so a null description or a negative
        /// version is kept unchanged.
        /// </summary>
        public RevitVersionAttribute(int version, string description)
        {
            Obfuscation.Runtime.Initialize();
            revitVersion = version;
            attributeDescription = description;
        }
    }
}
