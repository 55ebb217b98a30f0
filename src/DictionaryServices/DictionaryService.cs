/*
 * Serves dictionary metadata from an in-memory cache that is filled on first use. The dictionary
 * list is fetched once from BLDictionaryManager and kept for the instance's lifetime, so later
 * business-layer changes are not seen. Class lookups by name or id search only the "Electrical"
 * dictionary, while base classes are resolved across all dictionaries. Property lists come from
 * walking a class's base chain root first, and the name overload also appends properties borrowed
 * from a related class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.Shared.General.BusinessLayer.DictionarySystem;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace DictionaryServices
{
    public class DictionaryService
    {
        /// <summary>
        /// Created on first access; nothing is loaded until a dictionary member is read.
        /// </summary>
        public static DictionaryService Instance
        {
            get
            {
                return _instance ?? (_instance = new DictionaryService());
            }
        }

        #region Properties
        private List<DTODictionary> LstDictionaries
        {
            get
            {
                // Loads once: the manager fills a DTOCollection with dictionaries, including their
                // class and property definitions, which are cast to DTODictionary and cached.
                if (_lstDictionaries != null) return _lstDictionaries;
                DTOCollection dictionaries = new DTOCollection();
                BLDictionaryManager.instance().GetWithClassDefinitionsWithPropertyDefinitions(dictionaries);
                _lstDictionaries = dictionaries.List.Cast<DTODictionary>().ToList();
                return _lstDictionaries;
            }
        }
        public DTODictionary ELDictionary
        {
            // The name match ignores case, so "electrical" also qualifies; the result is null when
            // no such dictionary exists.
            get { return _ELDictionary ?? (_ELDictionary = LstDictionaries.FirstOrDefault(item => string.Equals(item.Name, "Electrical", StringComparison.OrdinalIgnoreCase))); }
        }
        public List<DTOClassDefinition> ELClassDefinitions
        {
            // Reads ClassDefinitionCollection straight off ELDictionary, so it expects the
            // Electrical dictionary to be present.
            get { return _ELClassDefinitions ?? (_ELClassDefinitions = ELDictionary.ClassDefinitionCollection.List.Cast<DTOClassDefinition>().ToList()); }
        }
        #endregion

        #region Dictionary
        private static DictionaryService _instance;
        private List<DTODictionary> _lstDictionaries;
        private DTODictionary _ELDictionary;
        private List<DTOClassDefinition> _ELClassDefinitions;

        private DictionaryService()
        {
        }

        public DTODictionary GetDictionary(int id)
        {
            return LstDictionaries.FirstOrDefault(item => item.Id == id);
        }
        #endregion

        #region Classdefinition
        public DTOClassDefinition GetClassDefinition(string name)
        {
            // The first case-insensitive name match wins; null if none.
            return ELClassDefinitions.FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));
        }
        public DTOClassDefinition GetClassDefinition(int id)
        {
            return ELClassDefinitions.FirstOrDefault(item => item.Id == id);
        }

        public DTOClassDefinition GetClassDefinitionFromAllDictionaries(int id)
        {
            // Flattens the class definitions of every dictionary in load order, so a base class
            // kept in another dictionary is still found.
            return LstDictionaries.SelectMany(item => item.ClassDefinitionCollection.List.Cast<DTOClassDefinition>()).FirstOrDefault(item => item.Id == id);
        }

        public List<DTOClassDefinition> GetClassHierarchy(DTOClassDefinition classDefinition)
        {
            var lst = new List<DTOClassDefinition>();
            // Each base is re-resolved by its Id rather than by the referenced object. A null
            // argument gives an empty list, and a base id that cannot be resolved ends the chain.
            for (var item = classDefinition; item != null; item = item.BaseClassDefinition != null ? GetClassDefinitionFromAllDictionaries(item.BaseClassDefinition.Id) : null)
            {
                // Inserting at the front puts the root first: for C with base B with base A, the
                // result is [A, B, C].
                lst.Insert(0, item);
            }

            return lst;
        }
        #endregion

        #region PropertyDefinitions
        public List<DTOPropertyDefinition> GetPropertyDefinitions(DTOClassDefinition classDefinition)
        {
            // Properties are concatenated in hierarchy order, so inherited ones come before the
            // class's own.
            return GetClassHierarchy(classDefinition).SelectMany(item => item.PropertyDefinitionCollection.List.Cast<DTOPropertyDefinition>()).ToList();
        }
        public List<DTOPropertyDefinition> GetPropertyDefinitionsWithoutDictionaryIds(DTOClassDefinition classDefinition)
        {
            return GetPropertyDefinitions(classDefinition).Where(item => item.DataType != EDataType.DictionaryId).ToList();
        }
        public List<DTOPropertyDefinition> GetPropertyDefinitions(int classDefinitionId)
        {
            // An id not found in the Electrical dictionary gives a null class and therefore an
            // empty list.
            return GetPropertyDefinitions(GetClassDefinition(classDefinitionId));
        }
        public List<DTOPropertyDefinition> GetPropertyDefinitions(string className)
        {
            var lst = GetPropertyDefinitions(GetClassDefinition(className));
            // The switch below compares names case-sensitively, unlike the lookup above, so extras
            // are added only for exact spellings.
            AddAdditionalPropertyDefinitions(className, ref lst);
            return lst;
        }
        /// <summary>
        /// Appends one related class's properties, minus dictionary-id ones, according to
        /// className; unlisted names add nothing. A related class that is not found also adds
        /// nothing, since its hierarchy is empty.
        /// </summary>
        private void AddAdditionalPropertyDefinitions(string className, ref List<DTOPropertyDefinition> propertyDefinitions)
        {
            switch (className)
            {
                case "Switch":
                case "Resistor":
                case "LumberCSA":
                    {
                        // Resistor is skipped so that its own properties are not appended again;
                        // Switch and LumberCSA receive Resistor's properties.
                        if (className != "Resistor")
                            propertyDefinitions.AddRange(GetPropertyDefinitionsWithoutDictionaryIds(GetClassDefinition("Resistor")));
                        break;
                    }
                case "Fastener":
                case "WindowColumns":
                case "Consumption":
                    {
                        // Consumption likewise gets nothing extra, while Fastener and
                        // WindowColumns receive Consumption's properties.
                        if (className != "Consumption")
                            propertyDefinitions.AddRange(GetPropertyDefinitionsWithoutDictionaryIds(GetClassDefinition("Consumption")));
                        break;
                    }
                case "Coil":
                case "Capacitor":
                case "LightForward":
                    {
                        propertyDefinitions.AddRange(GetPropertyDefinitionsWithoutDictionaryIds(GetClassDefinition("Electromechanical")));
                        break;
                    }
                case "LightSpace":
                case "TIF-Lamp":
                case "Heater":
                    {
                        propertyDefinitions.AddRange(GetPropertyDefinitionsWithoutDictionaryIds(GetClassDefinition("HeatingVentilationCooling")));
                        break;
                    }
                case "Ventilator":
                case "HVACConsumerCabinet":
                case "Cooling":
                    {
                        propertyDefinitions.AddRange(GetPropertyDefinitionsWithoutDictionaryIds(GetClassDefinition("EscalatorsLifts")));
                        break;
                    }
                case "Motor":
                case "MITE-GKONE":
                case "AnalogOutput":
                    {
                        propertyDefinitions.AddRange(GetPropertyDefinitionsWithoutDictionaryIds(GetClassDefinition("HeatingVentilationCooling")));
                        break;
                    }
            }
        }
        #endregion

    }
}
