/*
 * Holds the fields of one shared parameter definition and the ParameterGroup it is assigned to,
 * all set once through the constructor. Identity rests on the Guid alone: Equals, GetHashCode and
 * both operators compare only Guid. Two instances with the same Guid but a different name, type or
 * group therefore count as equal, and collapse into one entry when used in a hash set or as a
 * dictionary key.
 */
using Autodesk.Revit.DB;
using Melvemex.Revit.Utils.RevitDefinitions;
using System;
using System.Diagnostics;

namespace Parameters
{
    /// <summary>
    /// The debugger shows each instance as its ParameterID, an equals sign and its Guid.
    /// </summary>
    [DebuggerDisplay("{ParameterID} = {Guid}")]
    public class SharedParameterDefinition : IEquatable<SharedParameterDefinition>
    {
        #region Public Properties

        private readonly string _parameterID;
        public string ParameterID { get { return _parameterID; } }
        private readonly System.Guid _guid;
        public System.Guid Guid { get { return _guid; } }
        private readonly string _name;
        public string Name { get { return _name; } }
        private readonly string _dataType;
        public string DataType { get { return _dataType; } }
        private readonly int _dataCategory;
        public int DataCategory { get { return _dataCategory; } }
        private readonly string _group;
        public string Group { get { return _group; } }
        private readonly int _visible;
        public int Visible { get { return _visible; } }
        private readonly int _userModifiable;
        public int UserModifiable { get { return _userModifiable; } }

        /// <summary>
        /// Unlike the other fields this one is not readonly, but its setter is private and only the
        /// constructor assigns it.
        /// </summary>
        private ParameterGroup _parameterGroup;
        public ParameterGroup ParameterGroup { get { return _parameterGroup; } private set { _parameterGroup = value; } }
        #endregion

        #region Constructor
        public SharedParameterDefinition(string parameterID, Guid guid,
            string name, string dataType, int dataCategory,
            string group, int visible, int userModifiable, ParameterGroup parameterGroup)
        {
            _parameterID = parameterID;
            _guid = guid;
            _name = name;
            _dataType = dataType;
            _dataCategory = dataCategory;
            _group = group;
            _visible = visible;
            _userModifiable = userModifiable;
            ParameterGroup = parameterGroup;
        }
        #endregion

        #region System.Object Overrides

        public override bool Equals(object value)
        {
            // A null argument or an object of another type becomes null here, and the typed
            // overload turns that into false.
            SharedParameterDefinition other = value as SharedParameterDefinition;
            return Equals(other);
        }

        #endregion

        #region IEquatable<SharedParameterDefinition> Members

        public bool Equals(SharedParameterDefinition other)
        {
            // Only the Guid takes part, so instances that differ in every other field are still
            // equal.
            if (other != null) return Guid.Equals(other.Guid);

            return false;
        }

        #endregion

        #region Other Overrides

        public override int GetHashCode()
        {
            // Hashes the same Guid that Equals compares, so equal instances always share a hash
            // code.
            return Guid.GetHashCode();
        }
        #endregion

        #region Static Methods

        public static bool operator ==(SharedParameterDefinition p1, SharedParameterDefinition p2)
        {
            // Handles both-null and same-instance arguments before the null checks below.
            if (Object.ReferenceEquals(p1, p2)) return true;

            // The casts to object keep this check from calling this operator again recursively.
            if ((object)p1 == null || (object)p2 == null)
                return false;

            return p1.Guid == p2.Guid;
        }

        public static bool operator !=(SharedParameterDefinition p1, SharedParameterDefinition p2)
        {
            // Defined through == so that the two operators can never disagree.
            return !(p1 == p2);
        }
        #endregion
    }//SharedParameterDefinition
}//Parameters
