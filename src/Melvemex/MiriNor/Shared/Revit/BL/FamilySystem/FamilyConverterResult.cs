using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.FamilySystem
{
    /// <summary>
    /// One registered failure: what was done, its text, the family name and the failing instances.
    /// </summary>
    public class FamilyConverterResult
    {
        public FamilyConverterResult(ConverterResultType resultType, string description, string familyName, List<FamilyInstance> instances)
        {
            ResultType = resultType;
            Description = description;
            FamilyName = familyName;
            Instances = instances;
        }

        public ConverterResultType ResultType { get; }

        public string Description { get; }

        public string FamilyName { get; }

        public List<FamilyInstance> Instances { get; }
    }
}
