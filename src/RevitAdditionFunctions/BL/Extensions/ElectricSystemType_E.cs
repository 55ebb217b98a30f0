using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB.Electrical;

namespace RevitAdditionFunctions.BL.Extensions
{
    /// <summary>
    /// Wrapper Class around Enum Electrical System Type. 
    /// </summary>
    public class ElectricSystemType_E : IComparable, IEquatable<ElectricSystemType_E>
    {
        /// <summary>
        /// Revit Electrical System Types
        /// </summary>
        private ElectricalSystemType eElectricalSystemType;

        /// <summary>
        /// Lazily initialised list with all ElectricalSystemTypes except the undefined one.
        /// </summary>
        private static List<ElectricSystemType_E> objectsList;

        /// <summary>
        /// Instances come only from LstElectricalSystemTypeObjects, so each enum value except
        /// UndefinedSystemType has exactly one wrapper.
        /// </summary>
        public ElectricalSystemType ElectricalSystemType { get => eElectricalSystemType; }
        public static List<ElectricSystemType_E> LstElectricalSystemTypeObjects
        {
            get
            {
                // Built on first access and reused afterwards. Parse and all callers share the
                // same instances.
                if (objectsList == null)
                {
                    objectsList = Enum.GetValues(typeof(ElectricalSystemType))
                        .Cast<ElectricalSystemType>().Where(item => item != ElectricalSystemType.UndefinedSystemType)
                        .Select(item => new ElectricSystemType_E(item)).ToList();
                }
                return objectsList;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="electricalSystemType">The Revit ElectricalSystemType Type.</param>
        private ElectricSystemType_E(ElectricalSystemType electricalSystemType)
        {
            this.eElectricalSystemType = electricalSystemType;
        }


        /// <summary>
        /// Static method which parses from an Revit ElectricalSystem.
        /// </summary>
        /// <param name="electricalSystemType">The Revit ElectricalSystem parameter.</param>
        /// <returns>The corresponding <see cref="ElectricSystemType_E"/> or null if invalid or not found.</returns>
        public static ElectricSystemType_E Parse(ElectricalSystemType electricalSystemType)
        {
            // Returns null for UndefinedSystemType, because that value is excluded from the list.
            return LstElectricalSystemTypeObjects.FirstOrDefault(item => item.IsSameElectricalSystemType(electricalSystemType));
        }

        /// <summary>
        /// Method to compare an inner Revit ElectricalSystem with the handed over one
        /// </summary>
        /// <param name="electricalSystemType">The comparison ElectricalType</param>
        /// <returns>true if the ElectricalSystemType matches false otherwise.</returns>
        public bool IsSameElectricalSystemType(ElectricalSystemType electricalSystemType)
        {
            return eElectricalSystemType == electricalSystemType;
        }

        /// <summary>
        /// ToString Method. 
        /// </summary>
        /// <returns>inner ElectricalSystemType string literal.</returns>
        public override string ToString()
        {
            return eElectricalSystemType.ToString();
        }

        /// <summary>
        /// Equals Method.
        /// </summary>
        /// <param name="other">The other Object to compare to.</param>
        /// <returns>true if other is equal to this object, false otherwise.</returns>
        public override bool Equals(object other)
        {
            // There is no operator overload, so the null checks are reference comparisons.
            // Anything that is not an ElectricSystemType_E is unequal.
            return (this == null && other == null) || (this != null && other != null && other is ElectricSystemType_E && Equals(other as ElectricSystemType_E));
        }

        /// <summary>
        /// Equals Method.
        /// </summary>
        /// <param name="other">The other Object to compare to.</param>
        /// <returns>true if other is equal to this object, false otherwise.</returns>
        public bool Equals(ElectricSystemType_E other)
        {
            // Equality depends only on the wrapped enum value. This keeps it consistent with
            // GetHashCode.
            return other != null && this.ElectricalSystemType == other.ElectricalSystemType;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>The HashCode of the Electrical System Type.</returns>
        public override int GetHashCode()
        {
            // Uses the same field as Equals, so equal wrappers hash alike in dictionaries and
            // sets.
            return ElectricalSystemType.GetHashCode();
        }

        /// <summary>
        /// CompareTo Method.
        /// </summary>
        /// <param name="a">The object to compare to</param>
        /// <returns>a negative value if this object sorts before, 0 if equal, a positive value otherwise.</returns>
        public int CompareTo(object a)
        {
            // Sorts by the enum name, not by its numeric value, using culture-sensitive string
            // comparison. A null argument throws NullReferenceException.
            return ToString().CompareTo(a.ToString());
        }
    }
}
