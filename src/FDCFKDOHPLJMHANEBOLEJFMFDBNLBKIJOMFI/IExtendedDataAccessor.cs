/*
 * Defines reading and writing of ExtendedData on a Revit Element as a get/set pair.
 */
using Autodesk.Revit.DB;
using Melvemex.Revit.Utils.ExtendedData;

namespace FDCFKDOHPLJMHANEBOLEJFMFDBNLBKIJOMFI
{
    public interface IExtendedDataAccessor
    {
        ExtendedData GetExtendedData(Element element);
        void SetExtendedData(Element element, ExtendedData extendedData);
    }
}
