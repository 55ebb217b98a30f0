/*
 * Loads default parameter values for a lighting fixture product by placing a temporary instance of
 * the selected family type in the document of the given system family and reading that instance.
 * The constructor only stores the system family and the type. GetDefaultParameterValues does the
 * work inside one Revit transaction: it collects the filled string parameters, adds an article
 * value from the preferred mounting type when the family leaves it out, and reads four
 * electro-symbol values through ElectroSymbolParameterReader. The temporary instance is then
 * removed, either by rolling the transaction back or by deleting it in a second transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Melvemex.MiriNor.EL.BL.ModelSystem;
using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using ContinuousLightLineType = DorriZo.BLFamilySystem.Families.RevitDocumentsTagGenerationAdvancedSettingsAccess;
using MountingTypeHelper = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.FamilyHelper;
using ScElModel;

namespace DorriZo
{
    /// <summary>
    /// Klasse für das Laden von Parametern für ein Lichtstellenkatalog-Produkt.
    /// </summary>
    public class LightingFixtureProductParameterLoader
    {
        /// <summary>
        /// Die Lichtstellenkatalogprodukt-Revit-Systemfamilie.
        /// </summary>
        private ContinuousLightLineType pContinuousLightLineType;

        /// <summary>
        /// Der Typ, aus dem die Parameter geladen werden.
        /// </summary>
        private FamilySymbol pTypeSelectedInPresenter;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="LightingFixtureProductParameterLoader"/>-Klasse.
        /// </summary>
        /// <param name="aContinuousLightLineType">Die Lichtstellenkatalogprodukt-Revit-Systemfamilie, die zum Laden von Parametern verwendet wird.</param>
        /// <param name="aTypeSelectedInPresenter">Der Typ, aus dem die Parameter geladen werden.</param>
        public LightingFixtureProductParameterLoader(ContinuousLightLineType aContinuousLightLineType, FamilySymbol aTypeSelectedInPresenter)
        {
            // The system family supplies the document, the mounting type preferences and the
            // output language, while the type is what gets instantiated; neither is checked for
            // null here.
            pContinuousLightLineType = aContinuousLightLineType;
            pTypeSelectedInPresenter = aTypeSelectedInPresenter;
        }

        /// <summary>
        /// Lade die Standardparameter für die an den Konstruktor übergebene Lichtstellenkatalog-Produkt-Systemfamilie.<br />
        /// 1. Initialisiere alle Parameter aus den Standardparametern der Familie.<br />
        /// 2. Ergänze den Artikelparameter, falls die Familie ihn nicht belegt, durch den Wert der bevorzugten Montageart der Familie.<br />
        /// Die Entsprechung wird anhand des <see cref="Melvemex.StabiCAD.EL.BL.SymbolUtilities.MountingType.AsProductLightFixtureCodeInElectroSymbol"/>-Ausdrucks hergestellt.<br />
        /// </summary>
        public List<KeyValuePair<string, string>> GetDefaultParameterValues(out int? iNumberOfPoles, out double? dVoltage, out double? dAnnotationOffsetRL, out double? dAnnotationOffset)
        {
            List<KeyValuePair<string, string>> lstDefaultParameterValues = new List<KeyValuePair<string, string>>();
            // Stays null unless the instance was committed, and the finally block uses it to
            // choose between rollback and a separate delete.
            ElementId idTemporaryInstance = null;

            using (Transaction scopeTemporaryInstance = new Transaction(pContinuousLightLineType.Document))
            {
                try
                {
                    scopeTemporaryInstance.Start("Create temporary light fixture instance for paramter value loading.");
                    // The instance is placed at the origin as non-structural, since only its
                    // parameter values are read and never its position.
                    FamilyInstance iCachingTemporaryInstance = pContinuousLightLineType.Document.Create.NewFamilyInstance(XYZ.Zero,
                                                                                                                        pTypeSelectedInPresenter,
                                                                                                                        StructuralType.NonStructural);
                    Guard.ArgumentNotNull(iCachingTemporaryInstance, nameof(iCachingTemporaryInstance));
                    foreach (Parameter pProductParameterValue in iCachingTemporaryInstance.Parameters.Cast<Parameter>())
                    {
                        // Only writable string parameters with a non-empty value are taken, so a
                        // family that leaves its article parameter empty gets no key for it and
                        // can be filled in below.
                        if (!pProductParameterValue.IsReadOnly && pProductParameterValue.StorageType == StorageType.String && !string.IsNullOrEmpty(pProductParameterValue.AsString()))
                        {
                            string sParameterName = null;
                            // Shared parameters are keyed by the ParameterID of the shared
                            // parameter found through their GUID, while all others use their
                            // definition name.
                            if (pProductParameterValue.IsShared)
                            {
                                SharedParameter iPropertyDefinition = SharedParameterManager.GetSharedParameter(pProductParameterValue.GUID);
                                Guard.ArgumentNotNull(iPropertyDefinition, nameof(iPropertyDefinition));
                                sParameterName = iPropertyDefinition.ParameterID;
                            }
                            else
                            {
                                sParameterName = pProductParameterValue.Definition.Name;
                            }
                            lstDefaultParameterValues.Add(new KeyValuePair<string, string>(sParameterName,
                                                                                           pProductParameterValue.AsString()));
                        }
                    }
                    string sPropertyNameOfPropertyNameArticleBy = new ScElFamilyInstance(iCachingTemporaryInstance).ScElFamilySymbol.PropertyNameArticleBy;
                    // The comparison is ordinal and so case-sensitive, which means "Article" would
                    // not match a collected key "article" and the supplement would still be added.
                    if (sPropertyNameOfPropertyNameArticleBy != null && !lstDefaultParameterValues.Any(item => string.Equals(item.Key, sPropertyNameOfPropertyNameArticleBy, StringComparison.Ordinal)))
                    {
                        List<MountingType> lstFamilyMountingTypes = MountingTypeHelper.GetMountingTypes(pTypeSelectedInPresenter.Family);
                        // Preference order wins over family order: with preferences [Ceiling,
                        // Wall] and a family offering [Wall, Ceiling], Ceiling is chosen, and null
                        // entries in the family list are skipped.
                        MountingType pMountingType = pContinuousLightLineType.LstMountingTypesOrderedByPreference.FirstOrDefault(item => lstFamilyMountingTypes.Any(item2 => item2?.Equals(item) ?? false));
                        if (pMountingType != null)
                        {
                            lstDefaultParameterValues.Add(new KeyValuePair<string, string>(sPropertyNameOfPropertyNameArticleBy, pMountingType.AsProductLightFixtureCodeInElectroSymbol(pContinuousLightLineType.FolderSystemDataByRevitDocument.OutputLanguage)));
                        }
                    }
                    // The instance is only committed when no placement error is reported;
                    // otherwise the transaction stays open and is rolled back in the finally
                    // block.
                    if (string.IsNullOrEmpty(ElectroSymbolParameterReader.GetPlacementError(iCachingTemporaryInstance)))
                    {
                        idTemporaryInstance = iCachingTemporaryInstance.Id;
                        scopeTemporaryInstance.Commit();
                    }
                    // These reads happen after a possible commit, so they work on the instance
                    // both in the committed and in the still-open transaction state.
                    dAnnotationOffsetRL = ElectroSymbolParameterReader.GetAnnotationOffsetRL(iCachingTemporaryInstance);
                    dAnnotationOffset = ElectroSymbolParameterReader.GetAnnotationOffset(iCachingTemporaryInstance);
                    iNumberOfPoles = ElectroSymbolParameterReader.GetNumberOfPoles(iCachingTemporaryInstance);
                    dVoltage = ElectroSymbolParameterReader.GetVoltage(iCachingTemporaryInstance);
                }
                finally
                {
                    // A null id covers a placement error and any exception thrown before the
                    // commit, and in both cases rollback discards the instance.
                    if (null == idTemporaryInstance)
                    {
                        scopeTemporaryInstance.RollBack();
                    }
                    else
                    {
                        // The same transaction object is started again after its commit to delete
                        // the committed instance, so the document ends up without it.
                        scopeTemporaryInstance.Start("Create temporary light fixture instance for paramter value loading.");
                        try
                        {
                            pContinuousLightLineType.Document.Delete(idTemporaryInstance);
                            scopeTemporaryInstance.Commit();
                        }
                        catch
                        {
                            scopeTemporaryInstance.RollBack();
                            // If the delete fails, the second transaction is rolled back and the
                            // exception is rethrown, which leaves the committed instance in the
                            // document.
                            throw;
                        }
                    }
                }
            }
            return lstDefaultParameterValues;
        }
    }
}
