using System;
using System.Security.Cryptography;
using System.Text;
using Melvemex.Revit.Utils.RevitDefinitions;
using Parameters;

namespace Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem
{
    /// <summary>
    /// A shared parameter of the add-in, known by its ParameterID. Its Guid is ours, derived from
    /// the ParameterID, so the same parameter has the same Guid in every document.
    /// </summary>
    public class SharedParameter : SharedParameterDefinition
    {
        public SharedParameter(string parameterID)
            : base(parameterID, GuidOf(parameterID), parameterID, null, 0, null, 1, 1, ParameterGroup.PG_AELECTRICAL)
        {
        }

        private static Guid GuidOf(string parameterID)
        {
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(parameterID)));
            }
        }
    }
}
