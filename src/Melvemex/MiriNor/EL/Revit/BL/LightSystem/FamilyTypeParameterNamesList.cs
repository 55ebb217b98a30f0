using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.EL.Revit.BL.LightSystem
{
    /// <summary>
    /// The name of the family type parameter that selects a nested type: a family type parameter
    /// takes types of one category and is named after it.
    /// </summary>
    public class FamilyTypeParameterNamesList
    {
        public static FamilyTypeParameterNamesList Instance { get; } = new FamilyTypeParameterNamesList();

        public string GetParameterName(Category category) => category.Name;
    }
}
