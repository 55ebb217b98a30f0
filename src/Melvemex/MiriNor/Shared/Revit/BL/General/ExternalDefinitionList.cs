using System;
using System.Collections.Generic;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// The definitions of the add-in's shared parameters by Guid, each made once.
    /// </summary>
    public class ExternalDefinitionList
    {
        private readonly Dictionary<Guid, StabiExternalDefinition> definitions = new Dictionary<Guid, StabiExternalDefinition>();

        public static ExternalDefinitionList Instance { get; } = new ExternalDefinitionList();

        /// <summary>
        /// Null for a Guid that is none of the add-in's shared parameters.
        /// </summary>
        public StabiExternalDefinition Get(Guid guid)
        {
            if (!definitions.TryGetValue(guid, out StabiExternalDefinition definition))
            {
                SharedParameter sharedParameter = SharedParameterManager.GetSharedParameter(guid);
                definition = sharedParameter == null ? null : definitions[guid] = new StabiExternalDefinition(sharedParameter);
            }
            return definition;
        }
    }
}
