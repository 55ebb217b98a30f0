/*
 * Maps a property's name to a replacement parameter name, falling back to the property name itself
 * when no entry exists. GetParameterName finds the property's owning class and asks
 * GetOverrideValueLookups for that class's dictionary. That method builds a dictionary once per
 * class Id with CreateOverrideValueLookups, caches it in the singleton and reuses it on later
 * calls. Each built dictionary holds two fixed entries plus the entries
 * CreateOverrideValueLookupsForClassName gives for each class in the class hierarchy.
 */
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    using System;
    using System.Collections.Generic;
    using GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP;
    using Melvemex.Shared.General.TransferLayer;
    using Melvemex.Shared.General.TransferLayer.DictionarySystem;
    using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;

    /// <summary>
    /// Lookup containing overrides regarding Families, types and parameters.  
    /// </summary>
    public class ParameterOverrideLookup
    {
        /// <summary>
        /// Created on the first read of Instance and then kept, so the cache below lives as long as
        /// it does.
        /// </summary>
        private static ParameterOverrideLookup instance;

        /// <summary>
        /// Built lookups keyed by class definition Id. Entries are never removed or rebuilt, so a
        /// lookup reflects the hierarchy as it was when that Id was first requested.
        /// </summary>
        private Dictionary<int, Dictionary<string, string>> overrideValueLookupsByClassId;

        /// <summary>
        /// Creates the single instance on the first get. Later gets return the same object, so all
        /// callers share one cache.
        /// </summary>
        public static ParameterOverrideLookup Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ParameterOverrideLookup();
                }

                return instance;
            }
        }

        /// <summary>
        /// As this is a lookup class it must have a private constructor. 
        /// This to prevent mistakenly instantiation of this class. 
        /// </summary>
        private ParameterOverrideLookup()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            overrideValueLookupsByClassId =
                new Dictionary<int, Dictionary<string, string>>();
        }

        static ParameterOverrideLookup()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        /// <summary>
        /// Returns the cached dictionary for the class Id, building and storing it on the first
        /// request. Two definitions with the same Id get the same dictionary.
        /// </summary>
        private Dictionary<string, string> GetOverrideValueLookups(DTOClassDefinition classDefinition)
        {
            Require.NotNull
                (classDefinition, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203404));
            Dictionary<string, string> overrideValueLookups = null;
            if (!overrideValueLookupsByClassId.TryGetValue(classDefinition.Id, out overrideValueLookups))
            {
                overrideValueLookups = CreateOverrideValueLookups(classDefinition);
                overrideValueLookupsByClassId.Add(classDefinition.Id, overrideValueLookups);
            }

            return overrideValueLookups;
        }

        /// <summary>
        /// Gives the entries for one class name. A match with the first name adds five entries
        /// mapped to shared parameter Ids. A name in the five-name list adds one entry. Any other
        /// name yields an empty dictionary.
        /// </summary>
        private Dictionary<string, string> CreateOverrideValueLookupsForClassName(string className)
        {
            var overrideValueLookups = new Dictionary<string, string>();

            if (CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197396) == className)
            {
                overrideValueLookups.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203444), SharedParameterList.RAILNAME.ParameterID);
                overrideValueLookups.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203456), SharedParameterList.RAILDIAMETER1.ParameterID);
                overrideValueLookups.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203478), SharedParameterList.RAILDIAMETER2.ParameterID);
                overrideValueLookups.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203500), SharedParameterList.RAILDIAMETER3.ParameterID);
                overrideValueLookups.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203522), SharedParameterList.RAILDIAMETER4.ParameterID);
            }

            if (new List<string>()
                    {
                        CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(190404),
                        CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(190500),
                        CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(190600),
                        CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(190708),
                        CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(186894)
                    }.Contains(className))
            {
                overrideValueLookups.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203544), SharedParameterList.TYPE_INCERT.ParameterID);
            }

            return overrideValueLookups;
        }

        private Dictionary<string, string> CreateOverrideValueLookups(
            DTOClassDefinition classDefinition
            )
        {
            Require.NotNull
                (classDefinition, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203404));
            // These two entries are added for every class, whatever its hierarchy.
            var overrideValueLookups = new Dictionary<string, string>();
            overrideValueLookups.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199442),
                DictionaryNames.OverrideParameters.JLJLABHACIOCLBHDCJILMCILGMMGIJLIIICO.Name);
            overrideValueLookups.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199424),
                DictionaryNames.OverrideParameters.GGCFPMOMGNIOFLGOLDOOLFHIMNNOHHOLBNNH.Name);

            // Merges the entries of each class in the hierarchy into one dictionary.
            // Dictionary.Add throws ArgumentException on a key that is already present, so no key
            // may repeat across the fixed entries and the hierarchy's classes.
            foreach (var dTOClassDefinition in DictionaryServiceAccess.Instance.GetClassHierarchy(classDefinition))
            {
                foreach (var kvp in
                    CreateOverrideValueLookupsForClassName(dTOClassDefinition.Name))
                {
                    overrideValueLookups.Add(kvp.Key, kvp.Value);
                }
            }

            return overrideValueLookups;
        }

        /// <summary>
        /// Example: if the class lookup maps a property named P to a parameter Id, that Id is
        /// returned. For a name not in the lookup, P is returned unchanged.
        /// </summary>
        public string GetParameterName(DTOPropertyDefinition propertyDefinition)
        {
            string text = null;

            // If the DTOInstance is not a DTOClassDefinition, the second cast yields null, which
            // Require.NotNull then checks.
            var dtoClassDefinition = (propertyDefinition.ClassDefinitionReference as SoftDTOReference).DTOInstance as DTOClassDefinition;
            Require.NotNull
                (dtoClassDefinition);

            if (!GetOverrideValueLookups(dtoClassDefinition).TryGetValue(propertyDefinition.Name, out text))
            {
                text = propertyDefinition.Name;
            }

            return text;
        }
    }
}
