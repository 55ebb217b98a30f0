namespace DorriZo.Handlers
{
    using System.Collections.Generic;
    using Melvemex.EL.InterfaceLayer;
    using Melvemex.MiriNor.EL.BL.ModelSystem;

    /// <summary>
    /// Provides methods to help with the modelsystem
    /// </summary>
    public static class ModelElementHandler
    {
        /// <summary>
        /// Extracts the current proprty definitoins from a model element part
        /// </summary>
        /// <param name="part">a model element part</param>
        /// <returns>a list of propertys</returns>
        public static List<IPropertyInfo> GetPropertys(this IELModelPart part)
        {
            List<IPropertyInfo> properties = new List<IPropertyInfo>();
            int propCount = 0;
            // The count is filled through a ref argument; zero gives an empty list.
            part.GetPropertyCount(ref propCount);
            for (int i = 0; i < propCount; i++)
            {
                string propName = null;
                IPropertyInfo propInfo = null;
                // The name is fetched but dropped; only the property info is kept, in index order.
                part.GetPropertyInfoAndName(i, ref propName, ref propInfo);
                properties.Add(propInfo);
            }
            return properties;
        }

        /// <summary>
        /// Adds a new property definition to the model element part.
        /// </summary>
        /// <param name="part">a model element part</param>
        /// <param name="propertyName">the a property name</param>
        /// <returns>the new added property</returns>
        public static IPropertyInfo AddProperty(this IELModelPart part, string propertyName)
        {
            IPropertyInfo propInfo = null;
            // The new property comes back through the ref argument.
            part.AddNewPropertyInfo(propertyName, ref propInfo);
            // Throws with a message if the part produced no property.
            Guard.Instance.NotNull(propInfo, Messages.Instance.Get(181142));
            return propInfo;
        }
    }
}
