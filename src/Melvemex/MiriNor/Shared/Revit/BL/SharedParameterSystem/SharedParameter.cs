using System;
using System.Security.Cryptography;
using System.Text;

namespace Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem
{
    /// <summary>
    /// A shared parameter of the add-in as it stands in a shared parameter file, known by its
    /// ParameterID, which is also its name. Its Guid is ours, derived from the ParameterID, so the
    /// same parameter has the same Guid in every document.
    /// </summary>
    public class SharedParameter
    {
        public SharedParameter(string parameterID, string dataType, string group)
        {
            ParameterID = parameterID;
            Name = parameterID;
            DataType = dataType;
            Group = group;
            using (var md5 = MD5.Create())
            {
                Guid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(parameterID)));
            }
        }

        public string ParameterID { get; }

        public Guid Guid { get; }

        public string Name { get; }

        public string DataType { get; }

        /// <summary>
        /// -1: no data category.
        /// </summary>
        public int DataCategory { get; } = -1;

        public string Group { get; }

        public bool Visible { get; } = true;

        public bool UserModifiable { get; } = true;
    }
}
