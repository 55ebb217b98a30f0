/*
 * Applies a DTO's values back onto a Revit family instance inside a single transaction that
 * suppresses the failure raised when all elements are removed from a circuit group. Write first
 * switches the instance to the family type resolved from the DTO. It then hands the instance to
 * ElementParameterWriter along with whether the type changed, and writes the DTO's writable
 * properties through a PropertyWriter. When the mask asks for connector data, it also reconciles
 * the instance's electrical circuit with the panel and circuit values read from the DTO. Every
 * nested step is called with NewTransaction.Not_Required, so the steps run inside the outer
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Melvemex.EL.UserinterfaceLayer;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.EL.BL.ModelSystem;
using Melvemex.MiriNor.Shared.EK.TransferLayer.DictionarySystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System.Xml.Linq;

namespace ELELawExcel.Export.Support
{
    public class FamilyInstanceDtoWriter
    {
       
        /// <summary>
        /// The circuit name type is handed to CircuitParameterReader in WriteConnectorData, which
        /// reports back the type it actually uses.
        /// </summary>
        private CircuitNameType requestedCircuitNameType;
        /// <summary>
        /// One parameter writer is created per FamilyInstanceDtoWriter and reused by every Write
        /// call.
        /// </summary>
        private readonly ElementParameterWriter parameterWriter;

        public FamilyInstanceDtoWriter(CircuitNameType circuitPropertiesType)
        {
            this.requestedCircuitNameType = CircuitNameType.CircuitNumber;
            this.parameterWriter = new ElementParameterWriter();

            // Whatever the caller passes replaces the CircuitNumber default set above, so the
            // argument is the value that takes effect.
            this.requestedCircuitNameType = circuitPropertiesType;
        }

        /// <summary>
        /// Schreibt die Elementparameter.
        /// </summary>
        public void Write(
            FamilyInstance           familyInstance,
            GenericDTO               dto,
            ELModelPartDataMask      mask)
        {
            // The preprocessor drops only the AllElementsRemovedFromCircuitGroup failure, which
            // can come up when WriteConnectorData removes the instance from a circuit.
            IFailuresPreprocessor
            transaction = new FailureSuppressionPreprocessor(
                new FailureDefinitionId[] { BuiltInFailures.ConnectorFailures.AllElementsRemovedFromCircuitGroup });

            // NewTransaction.Required opens the one transaction the delegate runs in, and the
            // preprocessor above is attached to it.
            TransactionHelper.Do(
                familyInstance.Document,
                NewTransaction.Required,
                transaction,
                delegate
                {
                    Boolean familyTypeUpdated = false;

                    // The family type must be settled first, because its out flag is handed to the
                    // parameter writer next.
                    UpdateFamilyType(
                        familyInstance,
                        dto,
                        NewTransaction.Not_Required,
                        out familyTypeUpdated);

                    // familyTypeUpdated is only true when an already existing type of the same
                    // family was switched to; a newly duplicated type leaves it false.
                    this.parameterWriter.Write(
                        familyInstance,
                        dto,
                        familyTypeUpdated,
                        NewTransaction.Not_Required);

                    WriteProperties(
                        familyInstance,
                        dto,
                        NewTransaction.Not_Required);

                    // Circuit assignment is skipped unless the mask carries ConnectorData, so
                    // callers can write parameters without touching circuits.
                    if (mask.HasFlag(ELModelPartDataMask.ConnectorData))
                    {
                        WriteConnectorData(
                            familyInstance,
                            dto,
                            NewTransaction.Not_Required);
                    }
                }
            );
        }

        /// <summary>
        /// The DTO and its sub-DTOs are split into two groups: sub-DTOs matching the filter go to
        /// point search entries, and the rest have their writable properties set on a
        /// PropertyWriter, which is written once at the end.
        /// </summary>
        private void WriteProperties(
            FamilyInstance      familyInstance,
            GenericDTO          dto,
            NewTransaction      newransaction)
        {
            // The filter matches property definitions whose name equals string-table entry 198946,
            // using an ordinal string comparison.
            Func<DTOPropertyDefinition, bool> filter =
                delegate(DTOPropertyDefinition item)
                {
                    return item.Name == StringTable.Default.Get(198946);
                };

            Partition<GenericDTO> pair = DtoHelper.Partition(dto, filter);

            // The root DTO is appended to the non-matching part, so its own properties are written
            // by the loop below together with those of the non-matching sub-DTOs.
            List<GenericDTO> oldDtos = SequenceHelper.Append(pair.False, dto).ToList();
            // DTOs matched by the filter are not looped over below; they only feed the point
            // search entries.
            List<GenericDTO> newDtos = pair.True.ToList();

            PropertyWriter writer = new PropertyWriter(familyInstance);

            // Point search entries are added to the writer before any property value is set.
            WritePointSearchValues(newDtos, writer);

            foreach (GenericDTO genericDTO in oldDtos)
            {
                foreach (DTOPropertyDefinition dtoPropertyDefinition in DtoHelper.GetPropertyDefinitions(genericDTO))
                {
                    // Properties that PropertyFilter does not report as writable are passed over
                    // without a value lookup.
                    if (PropertyFilter.Instance.IsWritable(dtoPropertyDefinition))
                    {
                        Object value = genericDTO.get_ValuesByPropId(dtoPropertyDefinition.PropId);

                        // A null value is skipped rather than written, so an unset DTO property
                        // leaves the instance's current value as it is.
                        if (value == null)
                        {
                            continue;
                        }

                        EDataType dataType = dtoPropertyDefinition.DataType;

                        // The data type picks the SetValue overload: Double and Date are cast
                        // directly, XElement values become a list of elements, and every other
                        // type is written as its ToString text.
                        switch(dataType)
                        {
                            case EDataType.Double:
                            {
                                writer.SetValue(
                                         dtoPropertyDefinition.Name,
                                         (Double)value);
                            }
                            break;
                            case EDataType.Date:
                            {
                                writer.SetValue(
                                        dtoPropertyDefinition.Name,
                                        (DateTime)value);
                            }
                            break;
                            // For XElement properties the value is expected to be a
                            // DTOReferenceCollection of referenced DTOs, which CreateXElements
                            // turns into XML.
                            case EDataType.XElement:
                            {
                                List<XElement> list = CreateXElements(value as DTOReferenceCollection);

                                writer.SetValue(
                                    dtoPropertyDefinition.Name,
                                    list);
                            }
                            break;
                            default:
                            {
                                writer.SetValue(
                                    dtoPropertyDefinition.Name,
                                    value.ToString());
                            }
                            break;
                        }
                        
                    }
                }
            }

            // All collected values reach the document through this one Write call, using the
            // transaction mode the caller passed in.
            writer.Write(newransaction);
        }

        /// <summary>
        /// Für PointSearch
        /// </summary>
        private void WritePointSearchValues(
            List<GenericDTO> genericDTOs,
            PropertyWriter writer)
        {
            // Each matched DTO must carry two named properties, string-table entries 181636 and
            // 199498, and each DTO yields one point search entry.
            foreach(GenericDTO genericDTO in genericDTOs)
            {
                int idxOne =
                    genericDTO.
                    get_IndexOf(
                        StringTable.Default.Get(181636));

                // The first property has to exist and, as asserted next, hold a non-empty string.
                AssertHelper.Default.True(
                    idxOne >= 0);

                String valueOne = genericDTO.get_Values(idxOne) as String;

                AssertHelper.Default.False(
                    String.IsNullOrEmpty(valueOne));

                int idxTwo =
                    genericDTO.
                    get_IndexOf(
                        StringTable.Default.Get(199498));

                AssertHelper.Default.True(
                    idxTwo >= 0);

                // The second value is not asserted non-empty; an `as String` cast yields null when
                // the stored value is not a string.
                String valueTwo = genericDTO.get_Values(idxTwo) as String;

                writer.AddPointSearchEntry(
                    valueOne,
                    valueTwo);
            }
        }

        /// <summary>
        /// Für PointSearch
        /// </summary>
        private List<XElement> CreateXElements(DTOReferenceCollection dtoReferenceCollection)
        {
            // Each referenced DTO becomes one XML element named after its class definition. Only
            // its String properties become child elements, each named after the property and
            // carrying its text in one attribute.
            List<XElement> xElements = new List<XElement>(); 

            foreach(DTOReference dtoReference in dtoReferenceCollection.List)
            {
                // Every reference is treated as a SoftDTOReference whose DTOInstance is a
                // GenericDTO.
                GenericDTO genericDTO = (dtoReference as SoftDTOReference).DTOInstance as GenericDTO;

                XElement xelement = new XElement(genericDTO.ClassDefinition.Name);

                for(int i = 0; i < genericDTO.PropertyCount; i++)
                {
                    DTOPropertyDefinition dtoPropertyDefinition = genericDTO.GetPropertyDefinition(i);

                    Object value = genericDTO.get_Values(i);

                    // Properties of any other data type are left out of the XML. For example, a
                    // DTO with two string properties and one double yields an element with two
                    // children.
                    if(dtoPropertyDefinition.DataType == EDataType.String)
                    {
                        // A null string value is written as an empty attribute, so the attribute
                        // is always present.
                        String text = (value != null ? value.ToString() : null) ?? String.Empty;

                        // The attribute name comes from string-table entry 13382, so every child
                        // element uses that one attribute name.
                        XElement xElement = new XElement(
                            dtoPropertyDefinition.Name,
                            new XAttribute(
                                StringTable.Default.Get(13382),
                                text));

                        xelement.Add(xElement);
                    }
                }

                xElements.Add(xelement);
            }

            return xElements;
        }

        /// <summary>
        /// The target type name comes from a FamilyTypeResolver built from the document's cached
        /// dictionary and the DTO's family type key. When the name differs from the current symbol,
        /// the instance is moved to a symbol of that name in the same family, and one is duplicated
        /// from the current symbol if none exists.
        /// </summary>
        private void UpdateFamilyType(
            FamilyInstance             instance,
            GenericDTO                 dto,
            NewTransaction             newTransaction,
            out Boolean FamilyTypeUpdated)
        {
            FamilyTypeUpdated = false;

            String familyTypeKey = null;

            DtoHelper.GetFamilyTypeKey(dto, out familyTypeKey);

            FamilyTypeResolver circuitTypeSupporter =
                new FamilyTypeResolver(
                    DictionaryCache.Instance.Get(instance.Document),
                    familyTypeKey);

            String familyTypeName = circuitTypeSupporter.FamilyTypeName;
           
            // The comparison ignores case, so a current type "a" and a resolved name "A" count as
            // equal and nothing changes.
            Boolean iiii =
                !instance.Symbol.Name.Equals(
                    familyTypeName,
                    StringComparison.OrdinalIgnoreCase);

            if (iiii)
            {
                // Typ in das Dokument laden falls nicht vorhanden.
                FamilySymbol familySymbolByName = null;

                familySymbolByName =
                    instance.Symbol.Family.GetFamilySymbolByName(
                        familyTypeName);

                // The out flag turns true only when an existing symbol was found. A symbol created
                // by Duplicate below leaves it false.
                FamilyTypeUpdated = familySymbolByName != null;

                // A missing symbol is created by duplicating the instance's current symbol under
                // the resolved name.
                if (familySymbolByName == null)
                {
                    TransactionHelper.Do(
                        instance.Document,
                        newTransaction,
                        delegate
                        {
                                familySymbolByName =
                                instance.Symbol.Duplicate(familyTypeName) as FamilySymbol;
                        }
                        );
                }

                // The new symbol has to differ from the current one before the instance is
                // switched to it.
                AssertHelper.Default.False(instance.Symbol.Id.Equals(familySymbolByName.Id));

                TransactionHelper.Do(
                  instance.Document,
                  newTransaction,
                  delegate
                  {
                      instance.Symbol = familySymbolByName;
                  }
                  );
            }

            // When the resolver reports any mounting type, the DTO's mounting type is cleared to
            // an empty string.
            if (circuitTypeSupporter.MountingType != null)
            {
                DtoHelper.SetMountingType(
                            dto,
                            String.Empty);
            }
          
        }

        /// <summary>
        /// Returns the panel instance the circuit should hang on, or null. It gives null for an
        /// empty name, and also when the panel found is the instance itself. It reuses the current
        /// circuit's base equipment if its panel name matches; otherwise PanelProvider gets or
        /// creates the panel.
        /// </summary>
        private FamilyInstance FindPanel(
            FamilyInstance instance,
            String name,
            Nullable<Double> cableProtectionClass,
            Nullable<Int32> dimensioning,
            NewTransaction newTransaction)
        {
            FamilyInstance newInstance = null;

            PanelProvider electricalSystemSupporter =
                new PanelProvider(
                    instance.Document);

            // An empty name means no panel is wanted, and the method returns null without a
            // lookup.
            if (!name.Equals(String.Empty))
            {
                String panelName = name;

                // One special name from DecodedStrings is mapped to an empty panel name before
                // comparing and looking up.
                if (panelName.Equals(
                    DecodedStrings.Default.Get(1381368561),
                    StringComparison.Ordinal))
                {
                    panelName = String.Empty;
                }

                ElectricalSystem electricalSystem = ElectricalInstanceHelper.GetElectricalSystem(instance);
                // Reusing the base equipment of the instance's present circuit avoids a lookup
                // when the names already match exactly, compared ordinally.
                if (electricalSystem      != null                      &&
                    electricalSystem.BaseEquipment != null            &&
                    String.Equals(
                        ElectricalInstanceHelper.GetPanelName(electricalSystem.BaseEquipment),
                        panelName,
                        StringComparison.Ordinal))
                {
                    newInstance = electricalSystem.BaseEquipment;
                }

                // The nullable arguments are read with .Value, so callers must pass both with
                // values; WriteConnectorData checks HasValue before calling.
                if (newInstance == null)
                {
                    newInstance = electricalSystemSupporter.GetOrCreatePanel(
                        panelName,
                        cableProtectionClass.Value,
                        dimensioning.Value,
                        newTransaction);
                }

                // An instance can't be its own panel, so a result equal to the instance is
                // discarded.
                if (newInstance != null &&
                    newInstance.Id.Equals(instance.Id))
                {
                    newInstance = null;
                }
            }

            return newInstance;
        }

        /// <summary>
        /// Fills panel and/or circuitNumber from the combined value, depending on the circuit name
        /// type. Callers pre-set both to String.Empty, so the part that is not assigned stays
        /// empty.
        /// </summary>
        private void SplitCircuitValue(
            CircuitNameType circuitNameType, 
            String value, 
            ref String panel, 
            ref String circuitNumber)
        {
            if (CircuitNameType.CircuitNameAndNumber == circuitNameType)
            {
                // With CircuitNameAndNumber, the composer splits one string into both parts.
                UserFriendlyCircuitValueComposer.SplitCircuit(
                            value,
                            out panel,
                            out circuitNumber);
            }
            else if (
                CircuitNameType.CircuitName == circuitNameType)
            {
                // With CircuitName, the whole value is the panel part and circuitNumber keeps its
                // prior value.
                panel = value;
            }
            else
            {
                // Any other type, including CircuitNumber, puts the whole value into
                // circuitNumber.
                circuitNumber = value;
            }
        }

        /// <summary>
        /// Returns false only when the circuit's base equipment name equals baseEquipment and the
        /// wanted values already match. With both parts set, the full circuit value must equal
        /// parameterInValue. With only panel set, the circuit name must equal it. With only the
        /// number set, the circuit number must equal it. With both empty, it counts as unchanged.
        /// </summary>
        private Boolean IsCircuitChanged(
            ElectricalSystem electricalSystem, 
            String baseEquipment, 
            String panel,
            String circuitNumber,
            String parameterInValue)
        {
            // A missing base equipment or a different panel name always counts as a change.
            if (electricalSystem.BaseEquipment                          != null &&
                String.Equals(
                    ElectricalInstanceHelper.GetPanelName(electricalSystem.BaseEquipment),
                    baseEquipment,
                    StringComparison.Ordinal))
            {
                // With panel and number both set but a full value differing from the input, this
                // test fails and the method returns true.
                if (String.IsNullOrEmpty(panel)                         == true ||
                    String.IsNullOrEmpty(circuitNumber)                 == true ||
                    String.Equals(
                        ElectricalSystemHelper.GetCircuitValue(
                            electricalSystem,
                            CircuitNameType.CircuitNameAndNumber),
                        parameterInValue,
                        StringComparison.Ordinal)                       == true)
                {
                    // With panel set and number empty, this test passes only if the circuit name
                    // equals panel; otherwise the method returns true.
                    if (String.IsNullOrEmpty(panel)                     == true  ||
                        String.IsNullOrEmpty(circuitNumber)             == false ||
                        String.Equals(
                            ElectricalSystemHelper.GetCircuitValue(
                                electricalSystem,
                                CircuitNameType.CircuitName),
                            panel,
                            StringComparison.Ordinal)                   == true)
                    {
                        // This returns true only when panel is empty, the number is set and the
                        // circuit number differs. For example, number "3" against an existing "5"
                        // gives true, and both parts empty gives false.
                        return String.IsNullOrEmpty(panel)              == true  &&
                               String.IsNullOrEmpty(circuitNumber)      == false &&
                               String.Equals(
                                   ElectricalSystemHelper.GetCircuitValue(
                                       electricalSystem,
                                       CircuitNameType.CircuitNumber),
                                   circuitNumber,
                                   StringComparison.Ordinal)            == false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Removes the instance from the circuit and then clears the instance's own circuit value,
        /// so neither side still refers to the other.
        /// </summary>
        private void RemoveFromCircuit(
            FamilyInstance instance,
            ElectricalSystem electricalSystem,
            NewTransaction newTransaction)
        {
            ElectricalSystemHelper.RemoveElement(
                   electricalSystem,
                   instance,
                   newTransaction);

            ElectricalInstanceHelper.SetCircuitValue(instance, String.Empty, newTransaction);
        }

        /// <summary>
        /// Adds the instance to the circuit and then writes the passed string as the instance's
        /// circuit value.
        /// </summary>
        private void AddToCircuit(
            ElectricalSystem electricalSystem,
            FamilyInstance familyInstance,
            String panel,
            NewTransaction newTransaction)
        {
            ElectricalSystemHelper.AddElement(
                    electricalSystem,
                    familyInstance,
                    newTransaction);

            ElectricalInstanceHelper.SetCircuitValue(
                familyInstance,
                panel,
                newTransaction);
        }

        /// <summary>
        /// Asks the factory for a new circuit on its panel and, if one comes back, adds the
        /// instance with the circuitNumber argument as its circuit value. A null return from the
        /// factory is passed through so callers can fall back.
        /// </summary>
        private ElectricalSystem CreateElectricalSystem(
            PanelCircuitFactory supporter,
            String panel,
            String circuitNumber,
            Nullable<Int32>  dimensioning,
            Nullable<Double> cableProtectionClass,
            FamilyInstance familyInstance,
            NewTransaction newTransaction)
        {
            // The nullable arguments are read with .Value, so both must have values here.
            ElectricalSystem electricalSystem = supporter.CreateCircuit(panel, dimensioning.Value, cableProtectionClass.Value);

            if (electricalSystem != null)
            {
                AddToCircuit(
                    electricalSystem,
                    familyInstance,
                    circuitNumber,
                    newTransaction);
            }

            return electricalSystem;
        }

        /// <summary>
        /// Reconciles the instance's circuit with the panel and circuit values from the DTO. It
        /// keeps, moves or replaces the current circuit, or creates one on the resolved panel. When
        /// no panel is resolved, it removes the instance from its circuit.
        /// </summary>
        private void WriteConnectorData(
            FamilyInstance      instance,
            GenericDTO          dto,
            NewTransaction      newTransaction)
        {
            // Both connector data and circuit data must be present in the DTO, or nothing about
            // circuits is touched.
            if (DtoHelper.HasConnectorData(dto)                     == true &&
                DtoHelper.HasCircuitData(dto)                       == true)
            {
                CircuitParameterReader parameterSupporter =
                    new CircuitParameterReader(
                        instance.Document,
                        dto,
                        requestedCircuitNameType);

                // The reader can report a different name type from the one requested, and this
                // reported type is what drives the split below.
                CircuitNameType circuitNameType = parameterSupporter.CircuitNameTypeOut;

                String panelName = parameterSupporter.StrPanel;
                String circuitName = parameterSupporter.StrCircuit;

                // A null panel or circuit string, a missing electrical connector or an instance
                // that can't be assigned to a circuit ends the method with no changes.
                if (panelName != null &&
                    circuitName != null &&
                    ElectricalInstanceHelper.HasElectricalConnector(instance) == true &&
                    ElectricalInstanceHelper.IsCircuitAssignable(instance) == true)
                {
                    // Both values are passed to panel and circuit creation, where they are read
                    // with .Value, so both must be present.
                    Nullable<Int32> dimensioning = ElectricalInstanceHelper.GetDimensioning(instance);
                    Nullable<Double> cableProtectionClass = ElectricalInstanceHelper.GetCableProtectionClass(instance);

                    // Bemessung und Kabelschutzklasse sind Pflicht!
                    if (dimensioning.HasValue && cableProtectionClass.HasValue)
                    {
                        #region Kabelschutzpicker

                        // The name given to the panel lookup is the DTO's panel name.
                        FamilyInstance kabelschutz =
                            FindPanel(
                                instance,
                                panelName,
                                cableProtectionClass,
                                dimensioning,
                                newTransaction);

                        // A null panel means either an empty name or a panel that is the instance
                        // itself, and both lead to the removal branch at the end.
                        if (kabelschutz != null)
                        {
                            #region ElectricalSystem

                            PanelCircuitFactory supporter =
                                new PanelCircuitFactory(kabelschutz);

                            // Both parts start empty, because SplitCircuitValue assigns only one
                            // of them for the single-part name types.
                            String panel = String.Empty;
                            String circuitNumber = String.Empty;

                            SplitCircuitValue(
                                    circuitNameType,
                                    circuitName,
                                    ref panel,
                                    ref circuitNumber);

                            ElectricalSystem existingElectricalSystem = null;

                            ElectricalSystem electricalSystem = null;

                            electricalSystem =
                                ElectricalInstanceHelper.GetElectricalSystem(
                                    instance);

                            // With no existing circuit, electricalSystem stays null and the
                            // creation path below runs.
                            if (electricalSystem != null)
                            {
                                String baseEquipment = panelName;

                                // The special DecodedStrings name is mapped to empty here too, so
                                // the comparison matches FindPanel's mapping.
                                if (baseEquipment.Equals(
                                    DecodedStrings.Default.Get(1381368561),
                                    StringComparison.Ordinal))
                                {
                                    baseEquipment = String.Empty;
                                }

                                // If nothing changed, the existing circuit is kept and neither
                                // removal nor creation happens.
                                if (this.IsCircuitChanged(electricalSystem, baseEquipment, panel, circuitNumber, circuitName))
                                {
                                    // A circuit shared with other elements, or one without base
                                    // equipment, is left and a new one is created below. Setting
                                    // electricalSystem to null is what selects that path.
                                    if (electricalSystem.Elements.Size > 1 ||
                                        electricalSystem.BaseEquipment == null)
                                    {
                                        RemoveFromCircuit(
                                           instance,
                                           electricalSystem,
                                           newTransaction);

                                        electricalSystem = null;
                                    }
                                    else if (electricalSystem.Elements.Size == 1 &&
                                            electricalSystem.BaseEquipment.Id.Equals(kabelschutz.Id) == false)
                                    {
                                        // The instance is the circuit's only element but sits on
                                        // another panel, so a new circuit on the resolved panel is
                                        // tried first. circuitName and panel go into the factory's
                                        // panel and circuitNumber parameters in that order.
                                        ElectricalSystem tmpElectricalSystem =
                                            CreateElectricalSystem(
                                                supporter,
                                                circuitName, 
                                                panel, 
                                                dimensioning, 
                                                cableProtectionClass, 
                                                instance, 
                                                newTransaction);

                                        if (tmpElectricalSystem != null)
                                        {
                                            electricalSystem = tmpElectricalSystem;
                                        }
                                        else
                                        {
                                            // When no new circuit can be made, the sole-member
                                            // circuit is kept: its circuit value is rewritten and
                                            // it is moved onto the resolved panel.
                                            ElectricalSystemHelper.AssignCircuitValue(
                                                electricalSystem,
                                                panel,
                                                newTransaction);

                                            ElectricalInstanceHelper.SetCircuitValue(
                                                instance,
                                                panel,
                                                newTransaction);

                                            TransactionHelper.Do(
                                                instance.Document,
                                                newTransaction,
                                                delegate
                                                {
                                                    ElectricalSystemHelper.SetBaseEquipment(
                                                        electricalSystem,
                                                        kabelschutz);
                                                }
                                            );
                                        }
                                    }
                                    else if (electricalSystem.BaseEquipment != null &&
                                            electricalSystem.BaseEquipment.Id.Equals(kabelschutz.Id))
                                    {
                                        // Already on the resolved panel, the circuit is marked as
                                        // existing. The code below still tries a fresh circuit and
                                        // falls back to this one if that fails.
                                        existingElectricalSystem = electricalSystem;
                                    }
                                }
                            }

                            // This path runs when the instance has no circuit or was removed from
                            // one, or when an existing circuit on the resolved panel was marked
                            // for fallback.
                            if (electricalSystem == null ||
                                existingElectricalSystem != null)
                            {
                                electricalSystem =
                                    CreateElectricalSystem(
                                        supporter,
                                        circuitName,
                                        panel,
                                        dimensioning,
                                        cableProtectionClass,
                                        instance,
                                        newTransaction);

                                // If the factory returns null, a circuit marked as existing is
                                // reused with its circuit value and the instance's value both set
                                // to panel.
                                if (electricalSystem == null &&
                                    existingElectricalSystem != null)
                                {
                                    electricalSystem = existingElectricalSystem;

                                    ElectricalSystemHelper.AssignCircuitValue(
                                        electricalSystem,
                                        panel,
                                        newTransaction);

                                    ElectricalInstanceHelper.SetCircuitValue(
                                        instance,
                                        panel,
                                        newTransaction);
                                }

                                // The last resort creates a circuit from the instance itself, then
                                // sets its circuit value and base equipment the same way as the
                                // reuse branch above.
                                if (electricalSystem == null)
                                {
                                    electricalSystem = 
                                        ElectricalSystemHelper.CreateCircuit(
                                            instance.Document,
                                            instance,
                                            newTransaction);

                                    if (electricalSystem != null)
                                    {
                                        ElectricalSystemHelper.AssignCircuitValue(
                                            electricalSystem,
                                            panel,
                                            newTransaction);

                                        ElectricalInstanceHelper.SetCircuitValue(
                                            instance,
                                            panel,
                                            newTransaction);

                                        TransactionHelper.Do(
                                        instance.Document,
                                        newTransaction,
                                        delegate
                                        {
                                            ElectricalSystemHelper.SetBaseEquipment(
                                                    electricalSystem,
                                            kabelschutz);
                                        }
                                        );

                                        // Returns right after the fallback circuit is set up,
                                        // since nothing else remains to do.
                                        return;
                                    }
                                }
                            }

                            #endregion
                        }
                        else
                        {
                            // Eventuelle Zuordnungen entfernen.
                            ElectricalSystem electricalSystem = ElectricalInstanceHelper.GetElectricalSystem(instance);

                            // Without a resolved panel, any present circuit assignment is removed,
                            // which also clears the instance's circuit value.
                            if (electricalSystem != null)
                            {
                                RemoveFromCircuit(
                                    instance,
                                    electricalSystem,
                                    newTransaction);

                                electricalSystem = null;
                            }
                        }

                        #endregion
                    }
                }
            }
        }
    }
}
