/*
 * Turns the nested family instances of an open Revit family document into AnnotationSymbolInfo
 * descriptions, working against a project document given at construction. GetSymbolDescriptions
 * filters the instances, then builds one description per instance. Generic annotation instances
 * are paired with a family type in the project, which is found, loaded or duplicated so that its
 * add-on parameters match the requested values. Other instances have their curves and flat-solid
 * edges read from a chosen view, with add-on parameters applied inside a transaction group that is
 * rolled back afterwards. The family's draw-rectangle parameter is switched for the read and set
 * back to its earlier value afterwards.
 */
using Autodesk.Revit.DB;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem;
using AllreadyRevitAddInConfiguration.FamilyHandling;
using FFGLPJNJMBJHAHCCNIJDCEOMDPBMJMNJIEHJ = Melvemex.MiriNor.Shared.Revit.BL.General.FamilyManagerHelper;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Holds only the project document; every family document is passed in per call, so one
    /// collector can read several families into the same project.
    /// </summary>
    public class GenericModelSymbolCollector
    {
        /// <summary>
        /// Single suffix stripped first when a family name is reduced to its base name in
        /// FindFamilyByBaseName.
        /// </summary>
        private const string RemovableFamilyNameEnding = "FAMILY_NAME_ENDING";

        /// <summary>
        /// Second set of suffixes, passed together in one call after RemovableFamilyNameEnding has
        /// been stripped.
        /// </summary>
        private static readonly string[] RemovableFamilyNameParts = new string[] { "FAMILY_NAME_PART_1", "FAMILY_NAME_PART_2", "FAMILY_NAME_PART_3", "FAMILY_NAME_PART_4" };

        /// <summary>
        /// Project document in which families are looked up and into which missing families are
        /// loaded; the constructor rejects family documents here.
        /// </summary>
        private readonly Document revitDocument;

        public GenericModelSymbolCollector(Document revitDocument)
        {
            this.revitDocument = revitDocument;
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(revitDocument, "Argument-Revit-Document cannot be Null.");
            // A family document is refused, so lookups and loads in GetOrLoadFamily always target
            // a project.
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.False(revitDocument.IsFamilyDocument);
        }

        private View GetReferenceView(Document familyDocument)
        {
            View result = null;

            // Two view names are tried in order with ordinal, case-sensitive matching; if neither
            // exists the result is null and GetFamilyInstances skips its view filter.
            result = familyDocument.GetElementsByName<View>("3D-Referenz", StringComparison.Ordinal)
                .FirstOrDefault();
            if (result == null)
            {
                result = familyDocument.GetElementsByName<View>("3D-reference", StringComparison.Ordinal)
                    .FirstOrDefault();
            }

            return result;
        }

        private List<FamilyInstance> GetFamilyInstances(Document familyDocument)
        {
            // Instances of the three nested mounting-type families are dropped, compared
            // case-insensitively against each mounting type's nested family name.
            var elements = familyDocument.GetElements<FamilyInstance>()
                .Where(item => !string.Equals(item.Symbol.Family.Name, MountingType.GetByEMountingType(EMountingType.BlindMounted).AsNestedFamilyName, StringComparison.OrdinalIgnoreCase))
                .Where(item => !string.Equals(item.Symbol.Family.Name, MountingType.GetByEMountingType(EMountingType.SurfaceMounted).AsNestedFamilyName,  StringComparison.OrdinalIgnoreCase))
                .Where(item => !string.Equals(item.Symbol.Family.Name, MountingType.GetByEMountingType(EMountingType.CeilingMounted).AsNestedFamilyName, StringComparison.OrdinalIgnoreCase));

            //Elemente raus, die nur der 3D-Referenzansicht angehören
            var view3D = GetReferenceView(familyDocument);
            if (view3D != null)
            {
                // Only view-specific elements owned by the reference view are removed; model
                // elements and elements of other views stay.
                elements = elements.Where(item => !item.ViewSpecific || view3D.Id != item.OwnerViewId);
            }

            // Instances of the site category are excluded as well.
            elements = elements.Where(item => item.Category.GetBuiltInCategory() != BuiltInCategory.OST_Site);

            return elements.ToList();
        }

        /// <summary>
        /// Returns descriptions in the same order as the filtered instances; each call may change
        /// the family document, because CreateSymbolDescription writes parameters through
        /// transactions.
        /// </summary>
        public List<AnnotationSymbolInfo> GetSymbolDescriptions(Document familyDocument, FamilySymbol familySymbol, Dictionary<string, bool> dictionaryAddonParameters, bool isGetGenericSegmentsOnly)
        {
            return GetFamilyInstances(familyDocument).Select(item => CreateSymbolDescription(familyDocument, item, dictionaryAddonParameters, isGetGenericSegmentsOnly)).ToList();
        }

        private AnnotationSymbolInfo CreateSymbolDescription(Document familyDocument, FamilyInstance familyInstance, Dictionary<string, bool> dictionaryAddonParameters, bool isGetGenericSegmentsOnly)
        {
            System.String visibilityParameterName = null;
            bool? isCreatedByRule = default;
            bool? isVisibilityParameterInstanceParameter = default;
            // Must run before any geometry is read, since it switches the draw-rectangle parameter
            // to isGetGenericSegmentsOnly and reports the earlier value in visible.
            var drawRectangleParameter = GetDrawRectangleParameter(familyDocument, familyInstance, isGetGenericSegmentsOnly, out var visible);
            var visibilityParameter = ElementParameters.GetVisibilityParameter(familyInstance);
            AnnotationSymbolInfo result;
            // Three outcomes: a visibility parameter tied to a family parameter yields its name
            // and instance flag; one not tied to any yields its own integer value as the
            // created-by-rule flag (0 is false, any other value true); no visibility parameter at
            // all counts as created by rule.
            if (visibilityParameter != null)
            {
                var visibilityFamilyParameter = familyDocument.FamilyManager.GetAssociatedFamilyParameter(visibilityParameter);
                if (visibilityFamilyParameter != null)
                {
                    visibilityParameterName = visibilityFamilyParameter.Definition.Name;
                    isVisibilityParameterInstanceParameter = visibilityFamilyParameter.IsInstance;
                }
                else
                {
                    isCreatedByRule = Convert.ToBoolean(visibilityParameter.AsInteger());
                }
            }
            else
            {
                isCreatedByRule = true;
            }

            bool? generatesSegments = FamilyInstanceTools.GetBusCoding(familyInstance);

            result = null;
            // Generic annotation instances are described by a family type allocated in the
            // project; all other instances are described by their curves and filled-region parts.
            if (familyInstance.Symbol.Family.FamilyCategory.Is(BuiltInCategory.OST_GenericAnnotation))
            {
                FamilySymbol symbol = GetAllocatableFamilySymbol(familyInstance, dictionaryAddonParameters);

                result = new AnnotationSymbolInfo(
                    familyName: familyInstance.Symbol.Family.Name,
                    typeName: familyInstance.Symbol.Name,
                    isCreatedByStabiRaC: isCreatedByRule,
                    visibilityParameterName: visibilityParameterName,
                    isVisibilityParameterInstanceParameter: isVisibilityParameterInstanceParameter,
                    generatesSegments: generatesSegments,
                    symbolReferenceToBeAllocated: symbol,
                    dictionaryAddonParameters: dictionaryAddonParameters);
            }
            else
            {
                var curvesOfGenericModelFamilyInstance = GetCurves(familyDocument, familyInstance, dictionaryAddonParameters);

                var filledRegionParts = GetFilledRegionParts(familyDocument, familyInstance, dictionaryAddonParameters, isGetGenericSegmentsOnly);

                result = new AnnotationSymbolInfo(
                    familyName: familyInstance.Symbol.Family.Name,
                    typeName: familyInstance.Symbol.Name,
                    isCreatedByStabiRaC: isCreatedByRule,
                    visibilityParameterName: visibilityParameterName,
                    isVisibilityParameterInstanceParameter: isVisibilityParameterInstanceParameter,
                    generatesSegments: generatesSegments,
                    symbol: curvesOfGenericModelFamilyInstance,
                    regionParts: filledRegionParts);
            }

            // Restores the draw-rectangle parameter to the value read in
            // GetDrawRectangleParameter, so the family ends with its original setting; visible is
            // only non-null when this parameter is non-null.
            if (drawRectangleParameter != null)
            {
                TransactionHelper.Do(familyDocument, NewTransaction.WithinFamilyDocument, () => familyDocument.FamilyManager.Set(drawRectangleParameter, Convert.ToInt32(visible)));
            }

            return result;
        }

        /// <summary>
        /// Returns the family parameter behind the instance's draw-rectangle parameter, or null if
        /// the instance has none or it is not associated; only in the non-null case is the value
        /// captured and overwritten.
        /// </summary>
        private FamilyParameter GetDrawRectangleParameter(Document familyDocument, FamilyInstance familyInstance, bool isGetGenericSegmentsOnly, out bool? visible)
        {
            FamilyParameter drawRectangleFamilyParameter = null;
            visible = null;

            var drawRectangleParameter = ElementParameters.GetParameter(familyInstance, SharedParameterList.BUS_DRAWRECTANGLE);
            if (drawRectangleParameter != null)
            {
                drawRectangleFamilyParameter = familyDocument.FamilyManager.GetAssociatedFamilyParameter(drawRectangleParameter);
                if (drawRectangleFamilyParameter != null)
                {
                    visible = Convert.ToBoolean(FFGLPJNJMBJHAHCCNIJDCEOMDPBMJMNJIEHJ.Get(familyDocument.FamilyManager, drawRectangleFamilyParameter));

                    // Sets the parameter to 1 when only generic segments are wanted and to 0
                    // otherwise, ahead of geometry reading.
                    TransactionHelper.Do(familyDocument, NewTransaction.WithinFamilyDocument, () => familyDocument.FamilyManager.Set(drawRectangleFamilyParameter, Convert.ToInt32(isGetGenericSegmentsOnly)));
                }
            }

            return drawRectangleFamilyParameter;
        }

        /// <summary>
        /// Prefers a project family matching the base name; otherwise falls back to a project
        /// family with the exact name, loading it if absent, and then resolves the type by the
        /// instance's type name.
        /// </summary>
        private FamilySymbol GetAllocatableFamilySymbol(FamilyInstance familyInstance, Dictionary<string, bool> dictionaryAddonParameters)
        {
            var family = FindFamilyByBaseName(familyInstance.Symbol.Family.Name);
            if (family == null)
            {
                family = GetOrLoadFamily(familyInstance.Symbol.Family);
            }

            var familySymbol = family.GetFamilySymbolByName(familyInstance.Symbol.Name);

            familySymbol = GetMatchingFamilySymbol(familySymbol, dictionaryAddonParameters);

            return familySymbol;
        }

        private Family GetOrLoadFamily(Family family)
        {
            // Matching is case-insensitive; loading uses the always-overwrite options and happens
            // only when no family of that name exists.
            Family result = revitDocument.GetElementsByName<Family>(family.Name, StringComparison.OrdinalIgnoreCase).FirstOrDefault();
            if (result == null)
            {
                result = FamilyHelper.LoadInto(family, revitDocument, FamilyLoadOptions.CreateAlwaysOverwrite());
            }

            return result;
        }

        private Family FindFamilyByBaseName(string familyName)
        {
            // Two passes of RemoveFirstSuffix: the single ending first, then the four parts; the
            // reduced name is looked up case-insensitively in the project.
            familyName = StringExtensions.RemoveFirstSuffix(familyName, StringComparison.OrdinalIgnoreCase, new string[] { RemovableFamilyNameEnding });
            familyName = StringExtensions.RemoveFirstSuffix(familyName, StringComparison.OrdinalIgnoreCase, new string[] { RemovableFamilyNameParts[0], RemovableFamilyNameParts[1], RemovableFamilyNameParts[2], RemovableFamilyNameParts[3] });
            return revitDocument.GetElementsByName<Family>(familyName, StringComparison.OrdinalIgnoreCase).FirstOrDefault();
        }

        private AnnotationModelSpaceElements GetCurves(Document familyDocument, FamilyInstance familyInstance, Dictionary<string, bool> dictionaryAddonParameters)
        {
            // View choice depends on the nested family's name; see GetViewForFamily.
            var view = GetViewForFamily(familyDocument, familyInstance.Symbol.Family.Name);

            return GetCurvesOfGenericModelFamilyInstance(familyInstance, view, dictionaryAddonParameters);
        }

        private List<AnnotationInstanceInfo> GetFilledRegionParts(Document familyDocument, FamilyInstance familyInstance, Dictionary<string, bool> dictionaryAddonParameters, bool isGetGenericSegmentsOnly)
        {
            // A new reader over the project document is created for each instance.
            FamilyInstanceAnnotationReader filledRegionReader = new FamilyInstanceAnnotationReader(revitDocument);

            return filledRegionReader.GetFamilyInstanceAnnotations(familyInstance, dictionaryAddonParameters, isGetGenericSegmentsOnly);
        }

        private AnnotationModelSpaceElements GetCurvesOfGenericModelFamilyInstance(FamilyInstance familyInstance, View view, Dictionary<string, bool> dictionaryAddonParameters)
        {
            AnnotationModelSpaceElements symbol = null;

            // All parameter changes made by ApplyAddonParameters happen inside this group, and the
            // rollback in finally discards them even if reading fails, leaving the family document
            // as it was except for the draw-rectangle switch handled elsewhere.
            TransactionGroup transactionGroup = new TransactionGroup(familyInstance.Document, "EngineRuleParameter..Click");
            transactionGroup.Start();

            try
            {
                ApplyAddonParameters(familyInstance, dictionaryAddonParameters);

                // The chosen view may be null, in which case Options gets no view; hidden objects
                // and references are not requested.
                var geometryElement = familyInstance.get_Geometry(new Options { View = view, IncludeNonVisibleObjects = false, ComputeReferences = false });

                symbol = GetCurvesFromGeometry(geometryElement);
            }
            finally
            {
                transactionGroup.RollBack();
            }

            return symbol;
        }

        private AnnotationModelSpaceElements GetCurvesFromGeometry(GeometryElement geometryElement)
        {
            var curveLoopListHolder = new AnnotationModelSpaceElements();

            if (geometryElement != null)
            {
                // Only top-level objects of the instance geometry that are a GeometryInstance are
                // read.
                foreach (GeometryInstance geometryInstance in geometryElement.OfType<GeometryInstance>())
                {
                    // Curves are cloned so they stay usable after the transaction group is rolled
                    // back.
                    curveLoopListHolder.LstCurves.AddRange(geometryInstance.SymbolGeometry.OfType<Curve>().Select(item => item.Clone()).ToList());

                    foreach (var geometryObject in geometryInstance.SymbolGeometry)
                    {
                        var regionCurves = new List<Curve>();
                        if (geometryObject is Solid solid)
                        {
                            // A solid with edges, fewer than two faces and near-zero volume is
                            // read as a flat region, e.g. a single planar face with volume 0; its
                            // edges become one curve list.
                            if (solid.Edges.Size > 0 && solid.Faces.Size < 2 && Math.Abs(solid.Volume) < 0.001)
                            {
                                regionCurves.AddRange(solid.Edges.Cast<Edge>()
                                    .Select(item => item.AsCurve().Clone()).ToList());
                            }
                        }

                        // Solids that fail the test, and other geometry, add no region entry, so
                        // every stored list is non-empty.
                        if (regionCurves.Any())
                        {
                            curveLoopListHolder.LstFilledRegionsCurves.Add(regionCurves);
                        }
                    }
                }
            }

            return curveLoopListHolder;
        }

        /// <summary>
        /// Works in two steps: first, inside one transaction, every instance or type parameter
        /// whose name is a key is detached from its family parameter so it can be set directly;
        /// then each key is written as 0 or 1.
        /// </summary>
        private void ApplyAddonParameters(FamilyInstance familyInstance, Dictionary<string, bool> dictionaryAddonParameters)
        {
            TransactionHelper.Do(familyInstance.Document, NewTransaction.WithinFamilyDocument, () =>
            {
                foreach (FamilyParameter familyParameter in familyInstance.Document.FamilyManager.Parameters)
                {
                    SequenceHelpers.ForEach(
                        familyParameter.AssociatedParameters.Cast<Parameter>()
                            .Where(parameter => ElementEqualityComparer<Element>.Instance.Equals(parameter.Element, familyInstance) || ElementEqualityComparer<Element>.Instance.Equals(parameter.Element, familyInstance.Symbol))
                            .Where(parameter => dictionaryAddonParameters.Any(kvp => string.Equals(kvp.Key, parameter.Definition.Name, StringComparison.Ordinal))),
                        parameter => familyInstance.Document.FamilyManager.AssociateElementParameterToFamilyParameter(parameter, null));
                }
            });

            foreach (var kvp in dictionaryAddonParameters)
            {
                var parameter = familyInstance.LookupParameter(kvp.Key);
                // The instance parameter is preferred; a missing or read-only one falls back to
                // the type parameter of the same name.
                if (parameter == null || parameter.IsReadOnly)
                {
                    parameter = familyInstance.Symbol.LookupParameter(kvp.Key);
                }

                // Keys with no writable parameter on either element are skipped without error.
                if (parameter != null && !parameter.IsReadOnly)
                {
                    TransactionHelper.Do(familyInstance.Document, NewTransaction.WithinFamilyDocument, () => parameter.Set(Convert.ToInt32(kvp.Value)));
                }
            }
        }

        private View GetViewForFamily(Document familyDocument, string familyInstanceSymbolFamilyName)
        {
            // Defaults to the first floor plan; null if the family has none.
            var view = familyDocument.GetElements<View>().FirstOrDefault(item => item.ViewType == ViewType.FloorPlan);
            if (StringExtensions.ContainsText(familyInstanceSymbolFamilyName, "Ceiling_Cassette", StringComparison.OrdinalIgnoreCase) || StringExtensions.ContainsText(familyInstanceSymbolFamilyName, "Ceiling_Rectangle", StringComparison.OrdinalIgnoreCase))
            {
                // For ceiling cassette or rectangle families an elevation is used instead;
                // ordering by the name test descending puts a view named "WGD 1:20" first,
                // otherwise any elevation, or null if none exist.
                view = familyDocument.GetElements<View>().Where(item => item.ViewType == ViewType.Elevation).OrderByDescending(item => string.Equals(item.Name, "WGD 1:20", StringComparison.Ordinal)).FirstOrDefault();
            }
            return view;
        }

        /// <summary>
        /// Search order: the given type, then any type of the same family, then a newly duplicated
        /// type with the values written in; only add-on parameters the given type actually has take
        /// part.
        /// </summary>
        private FamilySymbol GetMatchingFamilySymbol(FamilySymbol familySymbol, Dictionary<string, bool> addonParameters)
        {
            FamilySymbol result = null;

            var dictionaryAddonParameters = GetExistingAddonParameters(familySymbol, addonParameters);
            if (MatchesAddonParameters(familySymbol, dictionaryAddonParameters))
            {
                result = familySymbol;
            }

            if (result == null)
            {
                // With an empty parameter set every type matches, so the given type is already
                // returned at the first check.
                result = familySymbol.Family.GetFamilySymbols().FirstOrDefault(item => MatchesAddonParameters(item, dictionaryAddonParameters));
            }

            if (result == null)
            {
                string typeName = CreateTypeName(familySymbol.Name, dictionaryAddonParameters);

                // The duplicate is named by CreateTypeName and gets the add-on values via
                // SetAddonParameters.
                result = TransactionHelper.Do<ElementType>(familySymbol.Document, NewTransaction.WithinFamilyDocument, () => familySymbol.Duplicate(typeName)) as FamilySymbol;
                SetAddonParameters(result, dictionaryAddonParameters);
            }

            return result;
        }

        private Dictionary<string, bool> GetExistingAddonParameters(FamilySymbol familySymbol, Dictionary<string, bool> addonParameters)
        {
            // Keeps only keys for which the type has a parameter of that name, so absent
            // parameters cannot block a match.
            return addonParameters
                .Where(kvp => familySymbol.LookupParameter(kvp.Key) != null)
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// True when every present parameter's integer value, read as a boolean, equals the
        /// requested value; missing parameters are ignored, and any present parameter must be
        /// stored as an integer.
        /// </summary>
        private bool MatchesAddonParameters(FamilySymbol candidate, Dictionary<string, bool> addonParameters)
        {
            bool result = true;
            foreach (var kvp in addonParameters)
            {
                var parameter = candidate.LookupParameter(kvp.Key);
                if (parameter != null)
                {
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True(parameter.StorageType == StorageType.Integer);
                    result &= (Convert.ToBoolean(parameter.AsInteger())  == kvp.Value);
                }
            }

            return result;
        }

        private void SetAddonParameters(FamilySymbol familySymbol, Dictionary<string, bool> addonParameters)
        {
            foreach (var kvp in addonParameters)
            {
                var parameter = familySymbol.LookupParameter(kvp.Key);
                if (parameter != null)
                {
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True(parameter.StorageType == StorageType.Integer);
                    // Each value is written in its own transaction, as 0 for false and 1 for true.
                    TransactionHelper.Do(familySymbol.Document, NewTransaction.WithinFamilyDocument, () => parameter.Set(Convert.ToInt32(kvp.Value)));
                }
            }
        }

        /// <summary>
        /// Joins the base type name with the keys set to true, in dictionary enumeration order,
        /// separated by commas; e.g. base "T" with {A: true, B: false, C: true} gives "T,A,C".
        /// </summary>
        private string CreateTypeName(string baseTypeName, Dictionary<string, bool> addonParameters)
        {
            return string.Join(",", SequenceHelpers.Prepend(addonParameters.Where(kvp => kvp.Value).Select(kvp => kvp.Key), baseTypeName));
        }
    }
}
