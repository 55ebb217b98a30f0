using Melvemex.Revit.ExtendedData;

namespace Melvemex.MiriNor.Shared.Revit.Extensions
{
    /// <summary>
    /// The extended data of an element, read and written through ExtendedDataStorage.
    /// </summary>
    public static class ExtendedDataExtensions
    {
        private static readonly ExtendedDataStorage Storage = new ExtendedDataStorage();

        public static Melvemex.Revit.Utils.ExtendedData.ExtendedData GetExtendedData(this Autodesk.Revit.DB.Element element)
        {
            return Storage.GetExtendedData(element);
        }

        public static Melvemex.Revit.Utils.ExtendedData.ExtendedData GetOrCreateExtendedData(this Autodesk.Revit.DB.Element element)
        {
            return Storage.GetExtendedData(element) ?? new Melvemex.Revit.Utils.ExtendedData.ExtendedData();
        }

        public static void SetExtendedData(this Autodesk.Revit.DB.Element element, Melvemex.Revit.Utils.ExtendedData.ExtendedData extendedData)
        {
            Storage.SetExtendedData(element, extendedData);
        }
    }
}
