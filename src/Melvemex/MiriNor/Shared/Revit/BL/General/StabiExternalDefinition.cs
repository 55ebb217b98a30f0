using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// The definition of one of the add-in's shared parameters, as its shared parameter file
    /// holds it.
    /// </summary>
    public class StabiExternalDefinition
    {
        public StabiExternalDefinition(SharedParameter sharedParameter)
        {
            SharedParameter = sharedParameter;
        }

        public SharedParameter SharedParameter { get; }
    }
}
