using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace AllreadyRevitAddInConfiguration.FamilyHandling
{
    /// <summary>
    /// Element lookups and typed parameter access the family loaders use.
    /// </summary>
    public static class FamilyElementExtensions
    {
        public static IEnumerable<T> GetElementsOfType<T>(this Document document) where T : Element
        {
            return new FilteredElementCollector(document).OfClass(typeof(T)).Cast<T>();
        }

        public static IEnumerable<FamilySymbol> GetFamilySymbols(this Family family)
        {
            return family.GetFamilySymbolIds().Select(id => family.Document.GetElement(id)).OfType<FamilySymbol>();
        }

        public static object GetValue(this Parameter parameter)
        {
            switch (parameter.StorageType)
            {
                case StorageType.Integer:
                    return parameter.AsInteger();
                case StorageType.Double:
                    return parameter.AsDouble();
                case StorageType.ElementId:
                    return parameter.AsElementId();
                default:
                    return parameter.AsString();
            }
        }

        public static void SetValue(this Parameter parameter, object value)
        {
            switch (value)
            {
                case int integer:
                    parameter.Set(integer);
                    break;
                case double number:
                    parameter.Set(number);
                    break;
                case ElementId id:
                    parameter.Set(id);
                    break;
                default:
                    parameter.Set(value as string);
                    break;
            }
        }
    }
}
