namespace Melvemex.MiriNor.EL.BL.ModelSystem
{
    /// <summary>
    /// A part of an electrical model element and its property definitions by index; results come
    /// back through ref arguments.
    /// </summary>
    public interface IELModelPart
    {
        void GetPropertyCount(ref int count);

        void GetPropertyInfoAndName(int index, ref string name, ref IPropertyInfo propertyInfo);

        void AddNewPropertyInfo(string name, ref IPropertyInfo propertyInfo);
    }
}
