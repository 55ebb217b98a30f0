using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Tagged elements of an independent tag, as the running host version reports them.
    /// </summary>
    public interface IIndependentTag
    {
        ISet<ElementId> GetTaggedLocalElementIds(IndependentTag independentTag);
    }
}
