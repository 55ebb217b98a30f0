/*
 * Field attribute that pairs a Revit version number with a description text; AllowMultiple lets
 * one field carry a separate description for each version.
 */
namespace UtilityClasses.Attributes
{
	using System;

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class RdAddinDescriptionAttribute : Attribute
    {
        private readonly int revitVersion;
        private readonly string attributeDescription;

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

        /// <summary>
        /// Stores both values unchanged and exposes them read-only.
        /// </summary>
        public RdAddinDescriptionAttribute(int revitVersion, string description)
        {
            this.revitVersion = revitVersion;
            attributeDescription = description;
        }
    }

}
