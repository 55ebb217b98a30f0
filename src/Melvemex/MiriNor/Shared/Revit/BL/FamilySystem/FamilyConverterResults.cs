using System.Collections.Generic;

namespace Melvemex.MiriNor.Shared.Revit.BL.FamilySystem
{
    /// <summary>
    /// Collects the failures registered while converting families.
    /// </summary>
    public class FamilyConverterResults : List<FamilyConverterResult>
    {
    }
}
