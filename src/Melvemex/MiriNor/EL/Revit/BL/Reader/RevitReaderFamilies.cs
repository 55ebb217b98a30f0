/*
 * Builds a GenericDTO that describes one Revit family instance. GetGenericDTOForFamily drives it
 * in a fixed order: it upgrades the instance's stored data if needed, creates the DTO from the
 * symbol's category, and adds bus properties, the transform and default coding. It then fills
 * parameter values, the circuit name, space and level names, the electrical system data (only for
 * some masks) and the light fixture code. Bus filling and transform reading may hand back a
 * different DTO object, so they take it by ref. Parameter values go two ways: URN parts are filled
 * by position from filtered name/reference pairs, and all other parts are filled by property name
 * through readers chosen by data type. The circuit name type given to the constructor is used only
 * when reading the phase.
 */
using System;
using Melvemex.MiriNor.EL.Revit.BL.ModelSystem;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.EL.BL.ModelSystem;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.Exceptions;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.General.Extensions;
using Autodesk.Revit.DB.Mechanical;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Plumbing;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using Melvemex.EL.InterfaceLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.MiriNor.Shared.BL.ModelSystem;

namespace Melvemex.MiriNor.EL.Revit.BL.Reader
{
    public class RevitReaderFamilies
    {
        private CircuitNameType circuitNameType;

        /// <summary>
        /// The stored circuit name type is later passed to GetLoadClassification when the phase is
        /// read.
        /// </summary>
        public RevitReaderFamilies(CircuitNameType circuitNameType)
        {
            this.circuitNameType = CircuitNameType.CircuitNumber;
            this.circuitNameType = circuitNameType;
        }
        /// <summary>
        /// Order matters: the DTO must exist before the bus and transform steps, and those steps
        /// may replace it before the parameter and electrical values are written into it. Any
        /// exception, including Guard failures in the helpers, is rethrown as a new EStabiException
        /// that carries the original message.
        /// </summary>
        public GenericDTO GetGenericDTOForFamily(FamilyInstance pFamilyInstance, ELModelPartDataMask modelPartDataMask)
        {
            try
            {
                DataConverter dataConverter = new DataConverter(pFamilyInstance);
                // The upgrade runs before any parameter is read, so the reads below see the
                // converted data.
                if (dataConverter.IsUpgradeNeeded)
                {
                    dataConverter.Convert();
                }

                // Throws when the symbol's category yields no model part, so genericDTO is never
                // null after this line.
                GenericDTO genericDTO = GetModelPartDTOFromCategory(pFamilyInstance);

                RevitParameterReader parameterReader = new RevitParameterReader(pFamilyInstance);
                // Must run before any reader call below, because the local parameter step walks
                // the filtered list and count this builds.
                parameterReader.ReadFilteredList();

                ReadFamilySymbolBus(pFamilyInstance, parameterReader, ref genericDTO);

                ReadElementTransform(pFamilyInstance, ref genericDTO);
                
                ReadGenericDTOFromListOfParameters(parameterReader, genericDTO);
                new RevitElectricalFamilyHandling().FillCircuitNameToGenericDTO(pFamilyInstance, genericDTO);
                ReadReferenceSpace(pFamilyInstance, genericDTO);
                ReadElectricalCircuitInformation(pFamilyInstance, genericDTO);
                // Without BasicData or FullData in the mask, voltage system and phase are not set.
                if (modelPartDataMask.HasFlag(ELModelPartDataMask.BasicData) || modelPartDataMask.HasFlag(ELModelPartDataMask.FullData))
                {
                    ReadFamilyElectricalSystem(pFamilyInstance, genericDTO);
                }
                ReadLightFixtureCode(pFamilyInstance, genericDTO);
                return genericDTO;
            }
            catch (Exception ex)
            {
                // If the caught exception is an EStabiException, Deserialize is called on it
                // before the new one is thrown.
                if (ex is EStabiException)
                    ((EStabiException)ex).Deserialize();
                throw new EStabiException(1381368472, 1381369638, ex.Message);
            }
        }

        private void ReadElementTransform(FamilyInstance pFamilyInstance, ref GenericDTO genericDTO)
        {
            ELModelPart modelPart = new ELModelPart();
            modelPart.DTO = genericDTO;
            modelPart.TransformMatrix = MatrixConverter.ToMatrix(pFamilyInstance.GetTransform().FromFeetToMm());
            modelPart.Id = new RevitObjectId(pFamilyInstance.Id);
            IELModelPart iELModelPart = modelPart;
            Guard.Succeeded(PInvoke_ELULSymbolUtils.AddDefaultCoding(new CodingDictionaryBranchReaderWriter(pFamilyInstance.Document), iELModelPart));
            genericDTO = iELModelPart.DTO as GenericDTO;
        }

        /// <summary>
        /// Searches a substring conataining "BUS" or "DETECTOR" from the given string.
        /// </summary>
        /// <param name="pName">String.</param>
        /// <returns>Returns found substring containing "BUS" or "DETECTOR". String.Empty, if nothing was found.</returns>
        public string ExtractBusDetectURNAttribute(string pName)
        {
            // Example: "Panel URN BUS 24V" finds "URN" at 6, moves to 6 + 3 + 1 = 10 to skip one
            // separator, takes "BUS 24V", splits at spaces and returns "BUS". Only the first "URN"
            // is looked at, and that search is case-sensitive, while the token after it is
            // upper-cased before the check. Tokens other than BUS, DETECTOR, RCDDA, REST, KLASSE
            // and ENERGIEZÄHLER give String.Empty.
            if (pName.IsNullOrEmpty() == false)
            {
                int index = pName.IndexOf("URN");
                if (index < pName.Count() && index != -1)
                {
                    index = index + ("URN".Count()) + 1;
                    // When "URN" ends the string, index is Length + 1 and the search string stays
                    // empty instead of Substring throwing.
                    string searchString = index <= pName.Length ? pName.Substring(index) : string.Empty;
                    string subString = string.Empty;
                    if (searchString.IsNullOrEmpty() == false)
                    {
                        subString = searchString.Split(' ')[0].ToUpper();
                    }
                    if (subString == "BUS" || subString == "DETECTOR" || subString == "RCDDA" || subString == "REST" || subString == "KLASSE" || subString == "ENERGIEZÄHLER")
                    {
                        return subString;
                    }
                }
            }
            return string.Empty;
        }

        private void ReadFamilySymbolBus(FamilyInstance pFamilyInstance, RevitParameterReader parameterReader, ref GenericDTO genericDTO)
        {
            // Non-bus families pass through without changes.
            if (RevitCommon.IsFamilySymbolBus(pFamilyInstance))
            {
                string categoryName = parameterReader.GetCategoryName();
                // The category name from the parameters comes first; the family name is read only
                // when that is empty.
                if (string.IsNullOrEmpty(categoryName))
                {
                    categoryName = ExtractBusDetectURNAttribute(((Element)pFamilyInstance.Symbol.Family).Name);
                }

                // A bus family must give a category, or the Guard fails and the whole read fails.
                Guard.False(categoryName.IsNullOrEmpty());
                FillFamilySymbolBusProperty(categoryName, pFamilyInstance, ref genericDTO);
            }
        }
        private GenericDTO GetModelPartDTOFromCategory(FamilyInstance pFamilyInstance)
        {
            //try to get symbolvalues
            GenericDTO genericDTO = null;
            // An empty category skips creation, so it ends up in the exception below with the
            // symbol name.
            string categoryName = pFamilyInstance.Symbol.GetCategory();
            if (!string.IsNullOrEmpty(categoryName))
            {
                //try to read the element type
                genericDTO = DataConverterFactory.Instance.CreateModelPartForCategory(categoryName);
            }

            if (genericDTO != null)
            {
                // Values from the symbol are set first, so the parameter reading that follows can
                // overwrite them.
                genericDTO.SetValuesFromElementId(pFamilyInstance.GetSymbolID());
            }

            if (genericDTO == null)
            {
                throw new EStabiException(1381368491, categoryName, pFamilyInstance.Symbol.Name);
            }           

            return genericDTO;
        }

        private void FillFamilySymbolBusProperty(string pName, FamilyInstance pFamilyInstance, ref GenericDTO pModelPart)
        {
            // Wraps the DTO in a model part with the instance's transform in millimetres and its
            // id, so the native call can add bus properties.
            ELModelPart modelPart = new ELModelPart();
            modelPart.DTO = (DTO)pModelPart;
            modelPart.TransformMatrix = MatrixConverter.ToMatrix(pFamilyInstance.GetTransform().FromFeetToMm());
            modelPart.Id = new RevitObjectId(pFamilyInstance.Id);
            IELModelPart iELModelPart = modelPart;
            ICodingDictionaryBranchReaderWriter codingReaderWriter = new CodingDictionaryBranchReaderWriter(((Element)pFamilyInstance).Document);
            PInvoke_ELULSymbolUtils.AddBusPropertiesToModelPart(pName, pFamilyInstance.GetFamilySymbol(), codingReaderWriter, ref iELModelPart);
            // Any error recorded by the native call makes the Guard fail.
            Guard.True(iELModelPart.GetErrorCount() == 0);
            // The caller's reference is replaced, because the native call may return a different
            // DTO.
            pModelPart = iELModelPart.DTO as GenericDTO;
        }

        /// <summary>
        /// Fills information from the Revit family into the DTO instance based on the
        /// information from the properties.
        /// </summary>
        /// <param name="pGenericDTO"></param>
        /// <param name="modelPart"></param>
        private void FillGenericDTOValuesWithParameterValues(GenericDTO pGenericDTO, GenericDTO modelPart)
        {
            // Copies each non-null source value into the target property of the same name; names
            // the target lacks are skipped, and null values never clear a target value.
            for (int i = 0; i < pGenericDTO.PropertyCount; i++)
            {
                string currentPropName = pGenericDTO.GetPropertyName(i);
                object currentValue = pGenericDTO.get_Values(i);
                if (currentValue != null)
                {
                    int index = modelPart.get_IndexOf(currentPropName);
                    if (index != -1)
                        // set the value
                        modelPart.set_ValuesByPropId(modelPart.GetPropId(index), currentValue);
                }
            }
        }

        private void ReadLightFixtureCode(FamilyInstance pFamilyInstance, GenericDTO pModelPart)
        {
            ProductCodeReader productCodeReader = new ProductCodeReader(pFamilyInstance.Symbol);
            // Either property being present is enough; the reader then supplies the product code
            // or the light fixture code.
            if (productCodeReader.HasPropertyArticleCode || productCodeReader.HasPropertyLightFixtureCode)
            {
                pModelPart.SetLightFixtureCode(productCodeReader.ProductCodeOrLightFixtureCode);
            }
        }
        /// <summary>
        /// Reads the voltage system and the phase of the family's electrical system.
        /// </summary>
        /// <param name="pFamilyInstance"></param>
        /// <param name="genericDTO"></param>
        private void ReadFamilyElectricalSystem(FamilyInstance pFamilyInstance, GenericDTO genericDTO)
        {
            Guard.NotNull(genericDTO, "Modelcolumn to be read/filled into is null!");
            ElectricalSystem pElectricalSystem = pFamilyInstance.GetElectricalSystem();
            // An instance with no electrical system, or a system with no base equipment, leaves
            // the voltage system null.
            FamilyInstance baseEquipment = pElectricalSystem != null ? ((MEPSystem)pElectricalSystem).BaseEquipment : null;
                     
            string pVoltageSystem = null;

            if (baseEquipment != null)
            {
                pVoltageSystem = baseEquipment.GetVoltageSupply();
                if (string.IsNullOrEmpty(pVoltageSystem))
                {
                    // Base equipment with no voltage supply gets a translated text instead of an
                    // empty value.
                    pVoltageSystem = RevitTranslationKeys.Instance.GetTranslationForKEY(1381368561);
                }
            }

            // The voltage system is written even when null, so a DTO with that property loses any
            // earlier value when there is no base equipment.
            if (genericDTO.HasVoltageSystem())
                genericDTO.SetVoltageSystem(pVoltageSystem);

            string pPhase = null;
            if (pElectricalSystem != null)
            {
                // The phase comes from the system's load classification, using the circuit name
                // type passed to the constructor.
                pPhase = pElectricalSystem.GetLoadClassification(circuitNameType);
            }
            
            if (genericDTO.HasToolTipPhase())
            {
                genericDTO.SetToolTipPhase(pPhase);
            }
                     
        }

        private void ReadGenericDTOFromListOfParameters(RevitParameterReader parameterReader, GenericDTO pGenericDTO)
        {
            Guard.NotNull(parameterReader, "Parameter reader is null!");
            Guard.NotNull(pGenericDTO, "Generic DTO is null!");

            //get the parameters from the generic DTO

            Func<DTOPropertyDefinition, bool> func = (DTOPropertyDefinition item) => item.Name == "URN";
            // Splits the DTO's parts with the URN-name test: the parts where it holds are filled
            // from the local parameter pairs, and the rest, plus the root DTO itself, are filled
            // by property name.
            Partition<GenericDTO> listPartition = pGenericDTO.Partitions(func);
            List<GenericDTO> globalParameterModelParts = listPartition.False.AddElement(pGenericDTO).ToList();
            List<GenericDTO> list = listPartition.True.ToList();

            ReadLocalParametersOfGenericDTOs(list, parameterReader);
            ReadGlobalParameterOfGenericDTOs(globalParameterModelParts, parameterReader);
        }
               
        private GenericDTO CreateModelPartFromXElementEnumerable(DTOClassDefinition classDef, IEnumerable<XElement> aXElement)
        {
            // Creates a fresh model part of the class and fills each property from the first child
            // element whose name matches exactly (ordinal); properties with no element or no
            // "value" attribute keep their defaults.
            GenericDTO item = DataConverterFactory.Instance.CreateModelPart(classDef.Name);

            for (int i = 0; i < item.PropertyCount; i++)
            {
                DTOPropertyDefinition propValues = item.GetPropertyDefinition(i);
                XElement xElement = aXElement.FirstOrDefault(element => string.Equals(element.Name.ToString(), propValues.Name, StringComparison.Ordinal));

                if (xElement != null)
                {
                    XAttribute xAttribute = xElement.Attribute("value");
                    if (xAttribute != null)
                    {
                        // The attribute text is stored as a string, whatever the property's data
                        // type.
                        item.set_Values(i, xAttribute.Value);
                    }
                }
            }

            return item;
        }

        private void ReadLocalParametersOfGenericDTOs(List<GenericDTO> localParameterModelParts, RevitParameterReader parameterReader)
        {
            // Pairing is by position: filtered parameter i fills list entry i, so the list needs
            // at least as many entries as there are filtered parameters. Each entry must have both
            // URN and URNREFERENZ, or the Guard fails.
            for (int i = 0; i < parameterReader.FilteredParameterCount(); i++)
            {
                KeyValuePair<string, string> nameTypeFilteredParameter = parameterReader.GetNameTypeFilteredParameter(i);

                //get the index of the properties
                int index = localParameterModelParts[i].get_IndexOf("URN");

                Guard.True(index >= 0);

                // The parameter pair's key goes to URN and its value to URNREFERENZ.
                localParameterModelParts[i].set_Values(index, nameTypeFilteredParameter.Key);

                index = localParameterModelParts[i].get_IndexOf("URNREFERENZ");

                Guard.True(index >= 0);

                localParameterModelParts[i].set_Values(index, nameTypeFilteredParameter.Value);
            }
        }
        private void ReadGlobalParameterOfGenericDTOs(List<GenericDTO> globalParameterModelParts, RevitParameterReader parameterReader)
        {
            foreach (GenericDTO globalParameterModelPart in globalParameterModelParts)
            {
                for (int i = 0; i < globalParameterModelPart.PropertyCount; i++)
                {
                    DTOPropertyDefinition propValues = globalParameterModelPart.GetPropertyDefinition(i);
                    // Properties with no Revit parameter of the same name keep the values they had
                    // before.
                    if (parameterReader.ContainsName(propValues.Name))
                    {
                        try
                        {
                            object currentParameterValue = null;
                            // Bool and Int are read with typed readers; reference collections are
                            // built from XML elements; every other type falls back to the generic
                            // value read.
                            switch (propValues.DataType)
                            {
                                case EDataType.Bool:
                                    currentParameterValue = parameterReader.GetBoolParameterValueByName(propValues.Name);

                                    break;
                                case EDataType.Int:
                                    currentParameterValue = parameterReader.GetIntParameterValueByName(propValues.Name);
                                    break;
                                case EDataType.ModelPartReferenceCollection:
                                    currentParameterValue = GetReferenceCollectionParameterValueByName(parameterReader.GetModelPartListByName(propValues.Name));
                                    break;
                                default:
                                    currentParameterValue = parameterReader.GetParameterValue(propValues.Name);
                                    break;
                            }
                        
                            // A null result does not overwrite a value already set, for example
                            // one taken from the symbol.
                            if (currentParameterValue != null)
                            {
                                globalParameterModelPart.set_Values(i, currentParameterValue);
                            }
                        }
                        catch (Exception e)
                        {
                            // The exception is logged and then rethrown, so it still reaches the
                            // wrapper in GetGenericDTOForFamily.
                            Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.LogException(e);
                            throw;
                        }
                    }
                }
            }
        }
        private DTOReferenceCollection GetReferenceCollectionParameterValueByName(List<XElement> xElementList)
        {
            DTOReferenceCollection dTOReferenceCollection = new DTOReferenceCollection();
            // A null list gives an empty collection, not null.
            if (xElementList != null)
            {
                foreach (XElement xelement in xElementList)
                {
                    DTOClassDefinition dTOClassDefinition = MDDocumentManager.Instance.FindClassDefinition(xelement.Name.ToString());
                    // Elements whose name matches no known class definition are skipped, so the
                    // collection can hold fewer entries than the list.
                    if (dTOClassDefinition != null)
                    {
                        SoftDTOReference softDTOReference = new SoftDTOReference(
                            CreateModelPartFromXElementEnumerable(dTOClassDefinition, xelement.Elements()));
                        dTOReferenceCollection.Add(softDTOReference);
                    }
                }
            }
            return dTOReferenceCollection;
        }
        
        private void ReadReferenceSpace(FamilyInstance pFamilyInstance, GenericDTO genericDTO)
        {
            // Only DTOs with a space reference property are touched; an instance outside any space
            // leaves the value unchanged.
            if (genericDTO.HasReferenceToSpace())
            {
                Space spaceOfFamily = pFamilyInstance.GetSpaceOfFamily();
                if (spaceOfFamily != null)
                {
                    genericDTO.SetReferenceToSpace(((Autodesk.Revit.DB.Element)spaceOfFamily).Name);
                }
            }
        }
        
        private void ReadElectricalCircuitInformation(FamilyInstance pFamilyInstance, GenericDTO genericDTO)
        {
            // Sets the name of the electrical system's level, only on DTOs with a level reference
            // property; a null level leaves the value unchanged.
            if (genericDTO.HasReferenceToLevel())
            {
                Level elecSystemLevel = pFamilyInstance.GetElectricalSystemLevel();
                if (elecSystemLevel != null)
                {
                    genericDTO.SetReferenceToLevel(((Autodesk.Revit.DB.Element)elecSystemLevel).Name);
                }
            }
        }
    }
}
