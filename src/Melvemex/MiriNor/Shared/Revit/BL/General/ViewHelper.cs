using System.Linq;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    public static class ViewHelper
    {
        /// <summary>
        /// The document's view of this name; null when it has none.
        /// </summary>
        public static View GetView(Document document, string name) => document.GetElements<View>().FirstOrDefault(item => item.Name == name);
    }
}
