using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    public static class ElectricalSystemFactory
    {
        /// <summary>
        /// A new circuit of the given type holding the elements.
        /// </summary>
        public static ElectricalSystem Create(Document document, List<Element> elements, ElectricalSystemType electricalSystemType)
        {
            return ElectricalSystem.Create(document, elements.Select(item => item.Id).ToList(), electricalSystemType);
        }
    }
}
