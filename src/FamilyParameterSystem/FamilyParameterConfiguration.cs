/*
 * Holds the fixed parameter rules for building Revit families and exposes them through a single
 * lazily created instance. It holds lookup tables that classify DTO property names and parameter
 * identifications: properties with no matching parameter, panel and circuit properties, family
 * symbol (type) parameters, non-shared parameters and read-only parameters. It also builds lists
 * of parameter creation data for extra text, annotation, power connector, surface-mounted and
 * rotation parameters. Every collection is built on first access and then cached, so later callers
 * get the same object. Some tables are built from others, and GetParameterIdentification resolves
 * a raw name against the built-in table, then shared parameters, then a plain by-name
 * identification.
 */
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Structure.StructuralSections;
using Autodesk.Revit.DB.Visual;

using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using ParameterDefinitions;
using Verification;

namespace FamilyParameterSystem
{
    public class FamilyParameterConfiguration
    {
        /// <summary>
        /// Built once in the static constructor and reused as the same object: IsSymbolIdentifier
        /// and the read-only set compare against this exact instance, while the non-shared set
        /// holds a separate by-name copy.
        /// </summary>
        private static readonly ParameterIdentification _extraTextParameter1;
        private static readonly ParameterIdentification _extraTextParameter2;
        /// <summary>
        /// Set by the Instance getter on first use; the constructor is private, so this is the only
        /// instance.
        /// </summary>
        private static FamilyParameterConfiguration _instance;
        private List<string> _lstPropertiesPanelCircuit;
        private List<ParameterIdentification> _lstDimensionParameters;
        private List<string> _lstDtoPropertiesWithoutCorrespondingParameter;
        private List<string> _lstDtoPropertiesWithoutCorrespondingParameterWriteInESD;
        private Dictionary<string, BuiltInParameter> _dictionaryRevitParameters;
        private List<string> _lstDtoPropertiesWithoutCorrespondingStabicadParameterIncludingPanelAndCircuit;
        private List<string> _lstDtoPropertiesAllowedMEPContent;
        private HashSet<ParameterIdentification> _lstFamilySymbolParameters;
        private HashSet<ParameterIdentification> _lstNotSharedParameters;
        private HashSet<ParameterIdentification> _lstReadOnlyParameters;
        private List<ParameterCreationDataNonShared> _lstExtraParameters;
        private List<ParameterCreationDataNonShared> _lstAnnotationParameters;
        private Dictionary<ParameterIdentification, int> _dictionaryExtraParametersProductCode;
        private Dictionary<ParameterIdentification, int> _dictionaryExtraParametersLightFixtureCode;
        private Dictionary<ParameterIdentification, int> _dictionaryExtraParametersPowerCode;
        private List<ParameterCreationData> _lstDESurfaceMountedSquareParam;
        private List<ParameterIdentification> _lstExtraParametersProductCode;
        private List<ParameterIdentification> _lstExtraParametersLightFixtureCode;
        private List<ParameterIdentification> _lstExtraParametersPowerCode;
        private List<ParameterIdentification> _lstAdditionalParametersShared;
        private List<ParameterCreationData> _lstParametersPowerConnector1Phase;
        private List<ParameterCreationData> _lstParametersPowerConnector3Phase;
        private Dictionary<ParameterIdentification, BuiltInParameterGroup> _dictionaryBuiltInParameterGroupPerParameter;
        private List<ParameterCreationData> _lstParametersFromTemplateDetailItemFamilies;

        /// <summary>
        /// Creates the instance on first read and returns that same object on every later read, so
        /// all cached tables below are shared by every caller.
        /// </summary>
        public static FamilyParameterConfiguration Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FamilyParameterConfiguration();
                }
                return _instance;
            }
        }

        #region Patch 1.2.0.12
        /// <summary>
        /// Names compared as raw DTO property names; IsPanelCircuitProperty does not resolve names
        /// first.
        /// </summary>
        private List<string> LstPropertiesPanelCircuit
        {
            get
            {
                if (_lstPropertiesPanelCircuit == null)
                {
                    _lstPropertiesPanelCircuit = new List<string> { "IfcDistributionElement.LocationCode", "IfcDistributionElement.ApplicationArea" };
                }
                return _lstPropertiesPanelCircuit;
            }
        }
        /// <summary>
        /// Exact, case-sensitive match of property.Name against the two panel and circuit names.
        /// </summary>
        public bool IsPanelCircuitProperty(DTOPropertyDefinition property)
        {
            return LstPropertiesPanelCircuit.Contains(property.Name);
        }
        #endregion

        /// <summary>
        /// Lists the five dimension identifications, in the order width, length, height, depth,
        /// diameter. The family symbol set and the parameter-group table both read this list, so a
        /// parameter added here becomes a type parameter and is grouped under PG_GEOMETRY.
        /// </summary>
        public List<ParameterIdentification> LstDimensionParameters
        {
            get
            {
                if (_lstDimensionParameters == null)
                {
                    _lstDimensionParameters = new List<ParameterIdentification> {new ParameterIdentification(SharedParameterList.WIDTH), new ParameterIdentification(SharedParameterList.LENGTH), new ParameterIdentification(SharedParameterList.HEIGHT), new ParameterIdentification(SharedParameterList.DEPTH), new ParameterIdentification(SharedParameterList.DIAMETER)};
                }
                return _lstDimensionParameters;
            }
        }

        #region Patch 1.2.0.14
        /// <summary>
        /// Some of these names, such as the distribution system entries, also appear in the second
        /// list below; a name found in either list makes IsPropertyWithoutCorrespondingParameter
        /// return true.
        /// </summary>
        private List<string> LstDtoPropertiesWithoutCorrespondingParameter
        {
            get
            {
                if (_lstDtoPropertiesWithoutCorrespondingParameter == null)
                {
                    _lstDtoPropertiesWithoutCorrespondingParameter = new List<string> { "IfcProperty.EnthalpyPressure", "IfcProperty.MountingPositionRelativeToSurfaceToBeMounted", "IfcProperty.AnglePosition", "IfcProperty.NFC", "SUBTYPE", "IfcProperty.SetupLocation", "IfcProperty.FunctionNumber", "IfcProperty.FunctionName", "IfcProperty.FunctionDescription", "IfcProperty.OperatingLocation", "IfcDistributionSystem.SystemPhase", "IfcDistributionElement.Location", "IfcProperty.CircuitReference", "IfcDistributionSystem.MaximumCurrent", "IfcDistributionSystem.SystemType", "IfcDistributionSystem.NominalFrequency"};
                }
                return _lstDtoPropertiesWithoutCorrespondingParameter;
            }
        }

        /// <summary>
        /// With resolveName set, the name checked against the first list comes from
        /// DtoPropertyNameResolver, otherwise it is property.Name as given; the second check always
        /// uses property.Name. Example: a property already named "IfcProperty.NFC" matches with
        /// resolveName false.
        /// </summary>
        public bool IsPropertyWithoutCorrespondingParameter(DTOPropertyDefinition property, bool resolveName)
        {
            string name = resolveName ? DtoPropertyNameResolver.Instance.GetPropertyName(property) : property.Name;
            return LstDtoPropertiesWithoutCorrespondingParameter.Contains(name) || IsPropertyWithoutCorrespondingParameterWriteInESD(property);
        }
        #endregion

        #region Patch 1.2.0.58
        /// <summary>
        /// Names matched by IsPropertyWithoutCorrespondingParameterWriteInESD; "IfcForce.ForceZ" is
        /// listed but has a class-based exception there.
        /// </summary>
        private List<string> LstDtoPropertiesWithoutCorrespondingParameterWriteInESD
        {
            get
            {
                if (_lstDtoPropertiesWithoutCorrespondingParameterWriteInESD == null)
                {
                    _lstDtoPropertiesWithoutCorrespondingParameterWriteInESD = new List<string> { "IfcForce.ForceZ", "IfcDistributionFlowElement.PowerCode", "IfcDistributionElement.LightFixtureCode", "IfcRelSpaceBoundary.ApartmentName", "IfcRelSpaceBoundary.BuildingLevel", "IfcDraughtingCalloutElement.IsStandAlone", "IfcDistributionSystem.SystemPhase", "IfcDistributionSystem.MaximumCurrent", "IfcDistributionSystem.NominalFrequency", "IfcDistributionSystem.SystemType" };
                }
                return _lstDtoPropertiesWithoutCorrespondingParameterWriteInESD;
            }
        }
        /// <summary>
        /// Requires property.ClassDefinitionReference to be a SoftDTOReference whose instance is a
        /// DTOClassDefinition; otherwise the as-casts yield null and reading classDefinition.Name
        /// throws. A name mapper is created on each call to map "IfcAnalysisModel" before comparing
        /// it with the class name.
        /// </summary>
        public bool IsPropertyWithoutCorrespondingParameterWriteInESD(DTOPropertyDefinition property)
        {
            DTOClassDefinition classDefinition = ((property.ClassDefinitionReference as SoftDTOReference).DTOInstance) as DTOClassDefinition;
            IDictionaryNameMapper nameMapper = DictionaryNameMapperFactory.CreateInstance();
            // ForceZ on the class mapped from "IfcAnalysisModel" is treated as having a parameter
            // (false); ForceZ on any other class falls through to the list and returns true.
            if (string.Equals(classDefinition.Name, nameMapper.MapClassName("IfcAnalysisModel")) && string.Equals(property.Name, "IfcForce.ForceZ"))
            {
                return false;
            }
            return LstDtoPropertiesWithoutCorrespondingParameterWriteInESD.Contains(property.Name);
        }

        /// <summary>
        /// Combines the no-parameter check with the panel and circuit check. includeLocation only
        /// affects "IfcDistributionElement.Location".
        /// </summary>
        public bool IsPropertyWithoutCorrespondingParameterOrPanelCircuit(DTOPropertyDefinition property, bool resolveName, bool includeLocation)
        {
            // Example: "IfcDistributionElement.Location" is in the no-parameter list, but with
            // includeLocation false this returns false before any list is read.
            if (!includeLocation && string.Equals(property.Name, "IfcDistributionElement.Location"))
            {
                return false;
            }

            return IsPropertyWithoutCorrespondingParameter(property, resolveName) || IsPanelCircuitProperty(property);
        }

        /// <summary>
        /// Maps DTO property names to Revit built-in parameters. GetParameterIdentification tries
        /// these keys first, and the keys also seed the list below. Add throws if two keys are
        /// equal.
        /// </summary>
        public Dictionary<string, BuiltInParameter> DictionaryRevitParameters
        {
            get
            {
                if (_dictionaryRevitParameters == null)
                {
                    _dictionaryRevitParameters = new Dictionary<string, BuiltInParameter>();
                    _dictionaryRevitParameters.Add(RevitParameter.DESCRIPTION, BuiltInParameter.ALL_MODEL_DESCRIPTION);
                    _dictionaryRevitParameters.Add("IfcIdentification.Identification", BuiltInParameter.ELEM_CATEGORY_PARAM);
                }
                return _dictionaryRevitParameters;
            }
        }
        /// <summary>
        /// Copy of the built-in table's keys taken on first access; entries added to
        /// DictionaryRevitParameters after that are not reflected here.
        /// </summary>
        private List<string> LstDtoPropertiesWithoutCorrespondingStabicadParameterIncludingPanelAndCircuit
        {
            get
            {
                if (_lstDtoPropertiesWithoutCorrespondingStabicadParameterIncludingPanelAndCircuit == null)
                {
                    _lstDtoPropertiesWithoutCorrespondingStabicadParameterIncludingPanelAndCircuit = new List<string>(DictionaryRevitParameters.Select(item => item.Key));
                }
                return _lstDtoPropertiesWithoutCorrespondingStabicadParameterIncludingPanelAndCircuit;
            }
        }
        /// <summary>
        /// True for names mapped to built-in parameters, or for any property the combined check
        /// accepts. includeLocation is always true here, so the Location property counts.
        /// </summary>
        public bool IsPropertyWithoutCorrespondingStabicadParameterIncludingPanelAndCircuit(DTOPropertyDefinition property, bool resolveName)
        {
            return LstDtoPropertiesWithoutCorrespondingStabicadParameterIncludingPanelAndCircuit.Contains(property.Name) || IsPropertyWithoutCorrespondingParameterOrPanelCircuit(property, resolveName, true);
        }

        /// <summary>
        /// Exact-name allow list read by IsPropertyAllowedInMEPContent; it includes
        /// RevitParameter.DESCRIPTION beside three DTO property names.
        /// </summary>
        private List<string> LstDtoPropertiesAllowedMEPContent
        {
            get
            {
                if (_lstDtoPropertiesAllowedMEPContent == null)
                {
                    _lstDtoPropertiesAllowedMEPContent = new List<string>();
                    _lstDtoPropertiesAllowedMEPContent.Add("IfcProperty.ValveAlgorithmType");
                    _lstDtoPropertiesAllowedMEPContent.Add("IfcProperty.ValveSimulationLocation");
                    _lstDtoPropertiesAllowedMEPContent.Add("IfcProperty.IDNumber");
                    _lstDtoPropertiesAllowedMEPContent.Add(RevitParameter.DESCRIPTION);
                }
                return _lstDtoPropertiesAllowedMEPContent;
            }
        }
        public bool IsPropertyAllowedInMEPContent(string propertyName)
        {
            return LstDtoPropertiesAllowedMEPContent.Contains(propertyName);
        }
        #endregion
        #region Patch 1.2.0.12
        /// <summary>
        /// True when the parameter is the shared SYMBOLID, or a by-name parameter whose name equals
        /// SYMBOLID.ParameterID (ordinal, case-sensitive). Otherwise it is true only for the exact
        /// _extraTextParameter1 object. A new identification built from the same ExtraText1 name
        /// returns false, because ReferenceEquals tests identity, not value.
        /// </summary>
        public bool IsSymbolIdentifier(ParameterIdentification parameter)
        {
            if (!(parameter.IsShared && SharedParameterList.SYMBOLID.Equals(parameter.SharedParameter)) && !(parameter.IsByName && SharedParameterList.SYMBOLID.ParameterID.Equals(parameter.Name, StringComparison.Ordinal)))
            {
                return ReferenceEquals(parameter, _extraTextParameter1);
            }

            return true;
        }

        /// <summary>
        /// Built from fixed entries plus the product code and light fixture code keys and the
        /// dimension list, so reading it first also builds those tables. The light fixture keys
        /// already include all product code keys, and the set keeps one copy of each, as judged by
        /// ParameterIdentification equality.
        /// </summary>
        private HashSet<ParameterIdentification> LstFamilySymbolParameters
        {
            get
            {
                if (_lstFamilySymbolParameters == null)
                {
                    _lstFamilySymbolParameters = new HashSet<ParameterIdentification>();
                    _lstFamilySymbolParameters.Add(new ParameterIdentification(SharedParameterList.APPID));
                    _lstFamilySymbolParameters.Add(new ParameterIdentification(SharedParameterList.CATEGORY));
                    _lstFamilySymbolParameters.Add(new ParameterIdentification(SharedParameterList.SYMBOLID));
                    _lstFamilySymbolParameters.Add(new ParameterIdentification(SharedParameterList.ARTICLECODE));
                    _lstFamilySymbolParameters.Add(new ParameterIdentification(SharedParameterList.LIGHTFIXTURECODE));
                    LstExtraParametersProductCode.ForEach(parameter => { if (!_lstFamilySymbolParameters.Contains(parameter)) _lstFamilySymbolParameters.Add(parameter); });
                    LstExtraParametersLightFixtureCode.ForEach(parameter => { if (!_lstFamilySymbolParameters.Contains(parameter)) _lstFamilySymbolParameters.Add(parameter); });
                    _lstFamilySymbolParameters.Add(new ParameterIdentification(BuiltInParameter.ALL_MODEL_DESCRIPTION));
                    _lstFamilySymbolParameters.Add(new ParameterIdentification(BuiltInParameter.ALL_MODEL_URL));
                    _lstFamilySymbolParameters.Add(new ParameterIdentification(SharedParameterList.ROTATION_UAXIS_TYPE));
                    _lstFamilySymbolParameters.Add(new ParameterIdentification(SharedParameterList.ROTATION_VAXIS_TYPE));
                    _lstFamilySymbolParameters.Add(new ParameterIdentification(SharedParameterList.ROTATION_WAXIS_TYPE));
                    LstDimensionParameters.ForEach(parameter => { if (!_lstFamilySymbolParameters.Contains(parameter)) _lstFamilySymbolParameters.Add(parameter); });
                }
                return _lstFamilySymbolParameters;
            }
        }

        /// <summary>
        /// Set lookup, so the result depends on ParameterIdentification equality rather than object
        /// identity.
        /// </summary>
        public bool IsFamilySymbolParameter(ParameterIdentification parameter)
        {
            return LstFamilySymbolParameters.Contains(parameter);
        }

        /// <summary>
        /// Holds by-name identifications, including new ones built from the extra text names. A
        /// match therefore relies on ParameterIdentification equality, not on the static instances.
        /// </summary>
        private HashSet<ParameterIdentification> LstNotSharedParameters
        {
            get
            {
                if (_lstNotSharedParameters == null)
                {
                    _lstNotSharedParameters = new HashSet<ParameterIdentification>();
                    _lstNotSharedParameters.Add(new ParameterIdentification(RevitParameter.FAMILY_TYPE_NAME_PARAM_NAME));
                    _lstNotSharedParameters.Add(new ParameterIdentification(_extraTextParameter1.Name));
                    _lstNotSharedParameters.Add(new ParameterIdentification(_extraTextParameter2.Name));
                    _lstNotSharedParameters.Add(new ParameterIdentification("IfcProperty.FinenessLevel"));
                    _lstNotSharedParameters.Add(new ParameterIdentification(AdditionalParameter.AnnotationLength1.Name));
                    _lstNotSharedParameters.Add(new ParameterIdentification(AdditionalParameter.AnnotationLength2.Name));
                }
                return _lstNotSharedParameters;
            }
        }
        public bool IsNotSharedParameter(ParameterIdentification parameter)
        {
            return LstNotSharedParameters.Contains(parameter);
        }

        /// <summary>
        /// Unlike the non-shared set, this one stores the static extra text objects themselves,
        /// which the static constructor creates before any instance member runs.
        /// </summary>
        private HashSet<ParameterIdentification> LstReadOnlyParameters
        {
            get
            {
                if (_lstReadOnlyParameters == null)
                {
                    _lstReadOnlyParameters = new HashSet<ParameterIdentification>();
                    _lstReadOnlyParameters.Add(new ParameterIdentification(RevitParameter.FAMILY_TYPE_NAME_PARAM_NAME));
                    _lstReadOnlyParameters.Add(new ParameterIdentification(SharedParameterList.APPID));
                    _lstReadOnlyParameters.Add(new ParameterIdentification(SharedParameterList.CATEGORY));
                    _lstReadOnlyParameters.Add(new ParameterIdentification(SharedParameterList.SYMBOLID));
                    _lstReadOnlyParameters.Add(_extraTextParameter1);
                    _lstReadOnlyParameters.Add(_extraTextParameter2);
                    _lstReadOnlyParameters.Add(new ParameterIdentification(SharedParameterList.ADDONS));
                }
                return _lstReadOnlyParameters;
            }
        }
        public bool IsReadOnlyParameter(ParameterIdentification parameter)
        {
            return LstReadOnlyParameters.Contains(parameter);
        }


        /// <summary>
        /// Two non-shared text entries in PG_GENERAL that differ only in their identification;
        /// their other arguments are identical.
        /// </summary>
        public List<ParameterCreationDataNonShared> LstExtraParameters
        {
            get
            {
                if (_lstExtraParameters == null)
                {
                    _lstExtraParameters = new List<ParameterCreationDataNonShared> { new ParameterCreationDataNonShared(_extraTextParameter1, true, BuiltInParameterGroup.PG_GENERAL, ParameterType.Text, "IfcRectangularPressureCoilDuct.Direction", true), new ParameterCreationDataNonShared(_extraTextParameter2, true, BuiltInParameterGroup.PG_GENERAL, ParameterType.Text, "IfcRectangularPressureCoilDuct.Direction", true) };
                }
                return _lstExtraParameters;
            }
        }
        /// <summary>
        /// Two non-shared length entries under PG_TEXT, each starting at 0.0 and passed isExported
        /// false.
        /// </summary>
        public List<ParameterCreationDataNonShared> LstAnnotationParameters
        {
            get
            {
                if (_lstAnnotationParameters == null)
                {
                    _lstAnnotationParameters = new List<ParameterCreationDataNonShared> { new ParameterCreationDataNonShared(AdditionalParameter.AnnotationLength1, true, BuiltInParameterGroup.PG_TEXT, ParameterType.Length, 0.0, isExported: false), new ParameterCreationDataNonShared(AdditionalParameter.AnnotationLength2, true, BuiltInParameterGroup.PG_TEXT, ParameterType.Length, 0.0, isExported: false) };
                }
                return _lstAnnotationParameters;
            }
        }
        /// <summary>
        /// Each value is the language key returned by GetLanguageKey for that parameter; the
        /// numbers are kept as given. These keys also form LstExtraParametersProductCode and enter
        /// the family symbol set.
        /// </summary>
        public Dictionary<ParameterIdentification, int> DictionaryExtraParametersProductCodeWithCorrespondingLanguageKey
        {
            get
            {
                if (_dictionaryExtraParametersProductCode == null)
                {
                    _dictionaryExtraParametersProductCode = new Dictionary<ParameterIdentification, int>();
                    _dictionaryExtraParametersProductCode.Add(new ParameterIdentification(SharedParameterList.ARTICLEDESCRIPTION), 1396902414);
                    _dictionaryExtraParametersProductCode.Add(new ParameterIdentification(SharedParameterList.TYPE), 1396902441);
                    _dictionaryExtraParametersProductCode.Add(new ParameterIdentification(SharedParameterList.MANUFACTURER), 1396902438);
                    _dictionaryExtraParametersProductCode.Add(new ParameterIdentification(SharedParameterList.ARTICLENUMBER), 1396899864);
                    _dictionaryExtraParametersProductCode.Add(new ParameterIdentification(SharedParameterList.GTINNUMBER), 1396899859);
                    _dictionaryExtraParametersProductCode.Add(new ParameterIdentification(SharedParameterList.Wholesaler), 1396899871);
                    _dictionaryExtraParametersProductCode.Add(new ParameterIdentification(SharedParameterList.Wholesaler_art_no_), 1396899872);
                    _dictionaryExtraParametersProductCode.Add(new ParameterIdentification(SharedParameterList.Internal_art_no_), 1396899862);
                    _dictionaryExtraParametersProductCode.Add(new ParameterIdentification(SharedParameterList.ETIM_article_class), 1396899857);
                }
                return _dictionaryExtraParametersProductCode;
            }
        }
        /// <summary>
        /// Starts as a copy of the product code table and adds two entries, so it holds 9 + 2 = 11
        /// keys. Its first read also builds the product code table.
        /// </summary>
        public Dictionary<ParameterIdentification, int> DictionaryExtraParametersLightFixtureCodeWithCorrespondingLanguageKey
        {
            get
            {
                if (_dictionaryExtraParametersLightFixtureCode == null)
                {
                    _dictionaryExtraParametersLightFixtureCode = new Dictionary<ParameterIdentification, int>(DictionaryExtraParametersProductCodeWithCorrespondingLanguageKey);
                    _dictionaryExtraParametersLightFixtureCode.Add(new ParameterIdentification(SharedParameterList.MountingMethod), 1162609665);
                    _dictionaryExtraParametersLightFixtureCode.Add(new ParameterIdentification(SharedParameterList.Lamp_Fixture), 1162609662);
                }
                return _dictionaryExtraParametersLightFixtureCode;
            }
        }
        /// <summary>
        /// One-entry table whose key list becomes LstExtraParametersPowerCode.
        /// </summary>
        public Dictionary<ParameterIdentification, int> DictionaryExtraParametersPowerCodeWithCorrespondingLanguageKey
        {
            get
            {
                if (_dictionaryExtraParametersPowerCode == null)
                {
                    _dictionaryExtraParametersPowerCode = new Dictionary<ParameterIdentification, int>();
                    _dictionaryExtraParametersPowerCode.Add(new ParameterIdentification(SharedParameterList.POWER_DESCRIPTION), 1162609670);
                }
                return _dictionaryExtraParametersPowerCode;
            }
        }

        /// <summary>
        /// Builds a new shared-parameter entry on each call, with the enum value stored as its int
        /// and group INVALID.
        /// </summary>
        public ParameterCreationData GetNestedFamilyTypeParameter(NestedFamilyTypeParameterValue value)
        {
            return new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.Nested_Family_Type), false, BuiltInParameterGroup.INVALID, (int)value, true);
        }

        /// <summary>
        /// Distances are given in millimetres and stored in feet through MmToFeet, Revit's internal
        /// length unit; for example, 1.0 mm becomes about 0.00328 ft. The last entry passes a null
        /// int? as its value.
        /// </summary>
        public List<ParameterCreationData> LstDESurfaceMountedSquareParam
        {
            get
            {
                if (_lstDESurfaceMountedSquareParam == null)
                {
                    _lstDESurfaceMountedSquareParam = new List<ParameterCreationData>{new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.AnnotationOffsetSymbol), true, BuiltInParameterGroup.PG_GEOMETRY, 0.0),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.AnnotationOffsetRectangularBox), true, BuiltInParameterGroup.PG_GEOMETRY, 0.0),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ShowRectangularBox), false, BuiltInParameterGroup.PG_VISIBILITY, true),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.CenteredInsertionPoint), false, BuiltInParameterGroup.PG_GEOMETRY, false),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.InternalMarginOfRectangularBox), false, BuiltInParameterGroup.PG_GEOMETRY, 1.0.MmToFeet()),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.InternalMarginOfRectangularBoxInternal), false, BuiltInParameterGroup.PG_GEOMETRY, 0.0.MmToFeet()),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ShiftDistanceOfRectangularBox), false, BuiltInParameterGroup.PG_GEOMETRY, 1.0.MmToFeet()),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ShiftDistanceOfRectangularBox_Internal), false, BuiltInParameterGroup.PG_GEOMETRY, default(int?))};
                }
                return _lstDESurfaceMountedSquareParam;
            }
        }
        /// <summary>
        /// Searches the product code, light fixture code and power code tables in that order.
        /// Because the light fixture table copies the product entries, a shared key gives the same
        /// value from either table. If all three miss, the shared parameter is matched against the
        /// three type rotations and two 3D representation parameters; anything else gives -1.
        /// Example: MountingMethod misses the product table and is found in the light fixture
        /// table.
        /// </summary>
        public int GetLanguageKey(ParameterIdentification parameter)
        {
            if (!DictionaryExtraParametersProductCodeWithCorrespondingLanguageKey.TryGetValue(parameter, out int languageKey) && !DictionaryExtraParametersLightFixtureCodeWithCorrespondingLanguageKey.TryGetValue(parameter, out languageKey) && !DictionaryExtraParametersPowerCodeWithCorrespondingLanguageKey.TryGetValue(parameter, out languageKey))
            {
                languageKey = SharedParameterList.ROTATION_UAXIS_TYPE.Equals(parameter.SharedParameter) ? 1396902408 : SharedParameterList.ROTATION_VAXIS_TYPE.Equals(parameter.SharedParameter) ? 1396902410 : SharedParameterList.ROTATION_WAXIS_TYPE.Equals(parameter.SharedParameter) ? 1396902412 : SharedParameterList._3DRepresentationGenericModel.Equals(parameter.SharedParameter) ? 1381369875 : SharedParameterList._3DRepresentationLightingFixtures.Equals(parameter.SharedParameter) ? 1381369876 : -1;
            }
            return languageKey;
        }
        /// <summary>
        /// Wraps the shared parameter in an identification so it goes through the same table and
        /// fallback lookup.
        /// </summary>
        public int GetLanguageKey(SharedParameter sharedParameter)
        {
            return GetLanguageKey(new ParameterIdentification(sharedParameter));
        }
        /// <summary>
        /// Key snapshot of the product code table, taken on first access and cached; it is read
        /// while the family symbol set is built.
        /// </summary>
        public List<ParameterIdentification> LstExtraParametersProductCode
        {
            get
            {
                if (_lstExtraParametersProductCode == null)
                {
                    _lstExtraParametersProductCode = DictionaryExtraParametersProductCodeWithCorrespondingLanguageKey.Keys.ToList();
                }
                return _lstExtraParametersProductCode;
            }
        }
        /// <summary>
        /// Key snapshot of the light fixture table, so it contains the product code keys too.
        /// </summary>
        public List<ParameterIdentification> LstExtraParametersLightFixtureCode
        {
            get
            {
                if (_lstExtraParametersLightFixtureCode == null)
                {
                    _lstExtraParametersLightFixtureCode = DictionaryExtraParametersLightFixtureCodeWithCorrespondingLanguageKey.Keys.ToList();
                }
                return _lstExtraParametersLightFixtureCode;
            }
        }
        /// <summary>
        /// Key snapshot of the power code table; the family symbol set does not use it.
        /// </summary>
        public List<ParameterIdentification> LstExtraParametersPowerCode
        {
            get
            {
                if (_lstExtraParametersPowerCode == null)
                {
                    _lstExtraParametersPowerCode = DictionaryExtraParametersPowerCodeWithCorrespondingLanguageKey.Keys.ToList();
                }
                return _lstExtraParametersPowerCode;
            }
        }
        /// <summary>
        /// Single-entry list holding the shared Detailed_Description identification.
        /// </summary>
        public List<ParameterIdentification> LstAdditionalParametersShared
        {
            get
            { 
                if (_lstAdditionalParametersShared == null)
                {
                    _lstAdditionalParametersShared = new List<ParameterIdentification> { new ParameterIdentification(SharedParameterList.Detailed_Description) };
                }
                return _lstAdditionalParametersShared;
            }
        }

        /// <summary>
        /// Load classification plus total power, both in PG_ELECTRICAL; the 3-phase list starts
        /// with the same two parameters.
        /// </summary>
        public List<ParameterCreationData> LstParametersPowerConnector1Phase
        {
            get
            {
                if (_lstParametersPowerConnector1Phase == null)
                {
                    _lstParametersPowerConnector1Phase = new List<ParameterCreationData>{new ParameterCreationDataNonShared(AdditionalParameter.LoadClassification, true, BuiltInParameterGroup.PG_ELECTRICAL, ParameterType.LoadClassification),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.Power), true, BuiltInParameterGroup.PG_ELECTRICAL, 0.0)};
                }
                return _lstParametersPowerConnector1Phase;
            }
        }
        /// <summary>
        /// Adds one power entry per phase (L1 to L3) after load classification and total power; the
        /// total power entry here passes one more true argument than the 1-phase version.
        /// </summary>
        public List<ParameterCreationData> LstParametersPowerConnector3Phase
        {
            get
            {
                if (_lstParametersPowerConnector3Phase == null)
                {
                    _lstParametersPowerConnector3Phase = new List<ParameterCreationData>{new ParameterCreationDataNonShared(AdditionalParameter.LoadClassification, true, BuiltInParameterGroup.PG_ELECTRICAL, ParameterType.LoadClassification),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.Power), true, BuiltInParameterGroup.PG_ELECTRICAL, 0.0, true),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.Power_L1), true, BuiltInParameterGroup.PG_ELECTRICAL, 0.0),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.Power_L2), true, BuiltInParameterGroup.PG_ELECTRICAL, 0.0),
                                                                                           new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.Power_L3), true, BuiltInParameterGroup.PG_ELECTRICAL, 0.0)};
                }
                return _lstParametersPowerConnector3Phase;
            }
        }

        /// <summary>
        /// Returns the cached list itself, so changes a caller makes to it are seen by every later
        /// caller. When the Assert does not stop the call, a count other than 1 or 3 falls through
        /// the switch and yields null.
        /// </summary>
        public List<ParameterCreationData> GetPowerConnectorParameters(int phaseCount)
        {
            Assert.True(phaseCount == 1 || phaseCount == 3);
            switch (phaseCount)
            {
                case 3:
                    return LstParametersPowerConnector3Phase;
                case 1:
                    return LstParametersPowerConnector1Phase;
            }
            return null;
        }


        /// <summary>
        /// Fixed groups for the identification parameters (POWERCODE under PG_ELECTRICAL,
        /// BUS_DRAWRECTANGLE under PG_VISIBILITY), then every dimension parameter under
        /// PG_GEOMETRY. Add would throw if a dimension identification equalled one of the fixed
        /// keys.
        /// </summary>
        private Dictionary<ParameterIdentification, BuiltInParameterGroup> DictionaryBuiltInParameterGroupPerParameter
        {
            get
            {
                if (_dictionaryBuiltInParameterGroupPerParameter == null)
                {
                    _dictionaryBuiltInParameterGroupPerParameter = new Dictionary<ParameterIdentification, BuiltInParameterGroup>
                    {
                        { new ParameterIdentification(SharedParameterList.APPID), BuiltInParameterGroup.PG_GENERAL },
                        { new ParameterIdentification(SharedParameterList.CATEGORY), BuiltInParameterGroup.PG_GENERAL },
                        { new ParameterIdentification(SharedParameterList.SYMBOLID), BuiltInParameterGroup.PG_GENERAL },
                        { new ParameterIdentification(RevitParameter.FAMILY_TYPE_NAME_PARAM_NAME), BuiltInParameterGroup.PG_GENERAL },
                        { new ParameterIdentification(SharedParameterList.ADDONS), BuiltInParameterGroup.PG_GENERAL },
                        { new ParameterIdentification(SharedParameterList.FUNCODE), BuiltInParameterGroup.PG_GENERAL },
                        { new ParameterIdentification(SharedParameterList.LIGHTFIXTURECODE), BuiltInParameterGroup.PG_GENERAL },
                        { new ParameterIdentification(SharedParameterList.PRODUCTCODE), BuiltInParameterGroup.PG_GENERAL },
                        {
                            new ParameterIdentification(SharedParameterList.POWERCODE),
                            BuiltInParameterGroup.PG_ELECTRICAL
                        },
                        { new ParameterIdentification(SharedParameterList.BUS_DRAWRECTANGLE), BuiltInParameterGroup.PG_VISIBILITY }
                    };
                    foreach (ParameterIdentification dimensionParameter in LstDimensionParameters)
                    {
                        _dictionaryBuiltInParameterGroupPerParameter.Add(dimensionParameter, BuiltInParameterGroup.PG_GEOMETRY);
                    }
                }
                return _dictionaryBuiltInParameterGroupPerParameter;
            }
        }
        /// <summary>
        /// Example: WIDTH maps to PG_GEOMETRY; any parameter not in the table gets PG_CONSTRAINTS.
        /// </summary>
        public BuiltInParameterGroup GetBuiltInParameterGroup(ParameterIdentification parameter)
        {
            BuiltInParameterGroup builtInParameterGroup = BuiltInParameterGroup.PG_CONSTRAINTS;
            // TryGetValue sets the out value to the enum default on a miss, so the fallback must
            // be assigned again here.
            if (!DictionaryBuiltInParameterGroupPerParameter.TryGetValue(parameter, out builtInParameterGroup))
            {
                builtInParameterGroup = BuiltInParameterGroup.PG_CONSTRAINTS;
            }
            return builtInParameterGroup;
        }

        /// <summary>
        /// Unlike the cached properties, this builds a new list on each call with the three default
        /// type rotations at 0.0 in PG_GEOMETRY.
        /// </summary>
        public List<ParameterCreationData> GetRotationTypeDefaultParameters(Application revitApplication)
        {
            return new List<ParameterCreationData>{new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_UAXIS_TYPE_DEFAULT), false, BuiltInParameterGroup.PG_GEOMETRY, 0.0),
                                                   new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_VAXIS_TYPE_DEFAULT), false, BuiltInParameterGroup.PG_GEOMETRY, 0.0),
                                                   new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_WAXIS_TYPE_DEFAULT), false, BuiltInParameterGroup.PG_GEOMETRY, 0.0)};
        }

        /// <summary>
        /// New list on each call. The category becomes a shared parameter through
        /// CategorySharedParameterMapper, and that entry starts at ElementId.InvalidElementId. It
        /// is followed by three axis rotations, three type rotations and three total rotations.
        /// </summary>
        public List<ParameterCreationData> GetGenericParameters(Application revitApplication, Category category)
        {
            List<ParameterCreationData> list = new List<ParameterCreationData>();
            SharedParameter categoryParameter = CategorySharedParameterMapper.Instance.GetSharedParameter(category);
            list.Add(new ParameterCreationDataShared(new ParameterIdentification(categoryParameter), false, BuiltInParameterGroup.PG_ROOF_SLAB_ARCHANGLE_CONST, ElementId.InvalidElementId));
            // Axis rotations start at Math.PI / 2, about 1.5708 radians (90 degrees), the unit
            // Revit uses for angles.
            list.Add(new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_UAXIS), true, BuiltInParameterGroup.PG_GEOMETRY, Math.PI / 2));
            list.Add(new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_VAXIS), true, BuiltInParameterGroup.PG_GEOMETRY, Math.PI / 2));
            list.Add(new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_WAXIS), true, BuiltInParameterGroup.PG_GEOMETRY, Math.PI / 2));
            list.Add(new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_UAXIS_TYPE), false, BuiltInParameterGroup.PG_GEOMETRY, 0.0));
            list.Add(new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_VAXIS_TYPE), false, BuiltInParameterGroup.PG_GEOMETRY, 0.0));
            list.Add(new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_WAXIS_TYPE), false, BuiltInParameterGroup.PG_GEOMETRY, 0.0));
            // Total rotations are the only entries in this list given isExported true.
            list.Add(new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_UAXIS_TOTAL), true, BuiltInParameterGroup.PG_GEOMETRY, 0.0, isExported: true));
            list.Add(new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_VAXIS_TOTAL), true, BuiltInParameterGroup.PG_GEOMETRY, 0.0, isExported: true));
            list.Add(new ParameterCreationDataShared(new ParameterIdentification(SharedParameterList.ROTATION_WAXIS_TOTAL), true, BuiltInParameterGroup.PG_GEOMETRY, 0.0, isExported: true));
            return list;
        }


        /// <summary>
        /// Concatenating an empty list leaves the generic parameters as they are, returned as a new
        /// list.
        /// </summary>
        public List<ParameterCreationData> GetAllParameters(Application revitApplication, Category category)
        {
            return GetGenericParameters(revitApplication, category).Concat(new List<ParameterCreationData>()).ToList();
        }

        /// <summary>
        /// Created empty and cached; this class adds nothing to it, so its contents come only from
        /// what callers add to the shared list.
        /// </summary>
        public List<ParameterCreationData> LstParametersFromTemplateDetailItemFamilies
        {
            get
            {
                if (_lstParametersFromTemplateDetailItemFamilies == null)
                {
                    _lstParametersFromTemplateDetailItemFamilies = new List<ParameterCreationData>();
                }
                return _lstParametersFromTemplateDetailItemFamilies;
            }
        }

        #endregion
        #region Patch 1.2.0.15
        /// <summary>
        /// Runs before the first access to any member of the class, so the two extra text
        /// identifications exist before Instance or any table that reads them is used.
        /// </summary>
        static FamilyParameterConfiguration()
        {
            _extraTextParameter1 = new ParameterIdentification(AdditionalParameter.ExtraText1.Name);
            _extraTextParameter2 = new ParameterIdentification(AdditionalParameter.ExtraText2.Name);
            _instance = null;
        }
        #endregion

        /// <summary>
        /// Private so that the Instance getter is the only way to get an object.
        /// </summary>
        private FamilyParameterConfiguration() //NOSONAR
        {
        }

        /// <summary>
        /// Resolves a name in order: built-in table, then shared parameter lookup, then a plain
        /// by-name identification. It never returns null. Example:
        /// "IfcIdentification.Identification" becomes ELEM_CATEGORY_PARAM; a name unknown to both
        /// lookups becomes a by-name identification.
        /// </summary>
        public ParameterIdentification GetParameterIdentification(string name)
        {
            ParameterIdentification parameterIdentification = null;
            if (DictionaryRevitParameters.TryGetValue(name, out BuiltInParameter value))
            {
                parameterIdentification = new ParameterIdentification(value);
            }
            else
            {
                SharedParameter sharedParameter = SharedParameterManager.GetSharedParameter(name);
                if (sharedParameter != null)
                {
                    parameterIdentification = new ParameterIdentification(sharedParameter);
                }
                else
                {
                    parameterIdentification = new ParameterIdentification(name);
                }
            }
            return parameterIdentification;
        }
    }
}
