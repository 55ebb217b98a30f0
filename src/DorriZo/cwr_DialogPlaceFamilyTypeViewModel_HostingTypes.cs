/*
 * Wraps each HostingTypes value as a selectable item for a family-placement dialog, with a display
 * text and value equality. A static list holds one instance per enum value except Undefined and
 * Detail. It is built on the first read of LstHostingObjects and then reused. The constructor is
 * private, so that list is the only source of instances, and GetByEnum looks items up in it.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Melvemex.MiriNor.EL.Revit.BL.Shared;

namespace DorriZo
{
    public class cwr_DialogPlaceFamilyTypeViewModel_HostingTypes : IEquatable<cwr_DialogPlaceFamilyTypeViewModel_HostingTypes>
    {
        #region Properties
        /// <summary>
        /// Enum.GetValues returns values in ascending numeric order, so the items follow the enum's
        /// value order.
        /// </summary>
        public static List<cwr_DialogPlaceFamilyTypeViewModel_HostingTypes> LstHostingObjects { get { if (_hostingItems == null) { _hostingItems = Enum.GetValues(typeof(HostingTypes)).Cast<HostingTypes>().ToList().Where(item => (item != HostingTypes.Undefined) && (item != HostingTypes.Detail)).Select(item => new cwr_DialogPlaceFamilyTypeViewModel_HostingTypes(item)).ToList(); } return _hostingItems; } }
        public HostingTypes Hosting { get { return _hosting; } }
        #endregion //Properties

        #region Members
        private static List<cwr_DialogPlaceFamilyTypeViewModel_HostingTypes> _hostingItems;
        private readonly HostingTypes _hosting;
        #endregion //Members

        #region Constructor
        private cwr_DialogPlaceFamilyTypeViewModel_HostingTypes(HostingTypes hosting)
        {
            _hosting = hosting;
        }
        #endregion //Constructor

        #region Overrides
        public override bool Equals(object obj)
        {
            return Equals(obj as cwr_DialogPlaceFamilyTypeViewModel_HostingTypes);
        }

        public override int GetHashCode()
        {
            // Hashing and equality use only Hosting, so two items for the same enum value compare
            // equal and share a hash.
            return Hosting.GetHashCode();
        }

        public bool Equals(cwr_DialogPlaceFamilyTypeViewModel_HostingTypes other)
        {
            return other != null && other.Hosting == Hosting;
        }

        public override string ToString()
        {
            // FaceBased shows as "Face Based" with a space, Undefined and Detail show their enum
            // names, and any other value yields an empty string.
            switch (_hosting)
            {
                case HostingTypes.Undefined:
                    return HostingTypes.Undefined.ToString();
                case HostingTypes.Free:
                    return "Free";
                case HostingTypes.FaceBased:
                    return "Face Based";
                case HostingTypes.Detail:
                    return HostingTypes.Detail.ToString();
                default:
                    return string.Empty;

            }
        }
        #endregion //Overrides

        public static cwr_DialogPlaceFamilyTypeViewModel_HostingTypes GetByEnum(HostingTypes hosting)
        {
            // Returns null for Undefined, Detail or any value that has no item in the list.
            return LstHostingObjects.FirstOrDefault(item => item.Hosting == hosting);
        }
    }
}
