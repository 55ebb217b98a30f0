/*
 * Reads the annotation symbols defined inside a family and pairs each one with the visibility and
 * placement it has for a given instance in a project document. The public method opens the
 * instance's family for editing and passes that family document to the collector. It closes the
 * family document without saving, even when reading fails. For each symbol info, visibility comes
 * from an instance or type parameter, or else from a fixed value. The placement is the transform
 * of the matching nested instance in the family.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class FamilyInstanceAnnotationReader
    {
        private readonly Document _revitDocument;
        private GenericModelSymbolCollector _familySymbolAnnotationExtractor;

        /// <summary>
        /// Created on first use and reused for every later call on this reader.
        /// </summary>
        private GenericModelSymbolCollector FamilySymbolAnnotationExtractor => _familySymbolAnnotationExtractor
            ?? (_familySymbolAnnotationExtractor = new GenericModelSymbolCollector(_revitDocument));

        public FamilyInstanceAnnotationReader(Document revitDocument)
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(revitDocument, nameof(revitDocument));
            // Only project documents are accepted, because instances are read from the project and
            // their families are opened from it.
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.False(revitDocument.IsFamilyDocument);
            _revitDocument = revitDocument;
        }

        /// <summary>
        /// Gibt die FamilyInstanceAnnotations zurück die in der Anzahl und Reihenfolge wie in der Familie definiert ist. 
        /// Die Informationen aus der Familie werden hierbei um die uebergebenen Informationen aus der FamilyInstance erweitert. 
        /// </summary>
        public List<AnnotationInstanceInfo> GetFamilyInstanceAnnotations(FamilyInstance familyInstance,
            Dictionary<string, bool> loadAnnotationParameters, bool addSymbolSketchLines)
        {
            List<AnnotationInstanceInfo> lstFamilyInstanceAnnotations = null;
            Document documentFamily = familyInstance.Document.EditFamily(familyInstance.Symbol.Family);
            try
            {
                lstFamilyInstanceAnnotations =
                    GetFamilyInstanceAnnotations(documentFamily, familyInstance, loadAnnotationParameters,
                        addSymbolSketchLines);
            }
            finally
            {
                // Close(false) discards the family document without saving, and the finally block
                // runs even when the read throws.
                documentFamily.Close(false);
                documentFamily = null;
            }

            return lstFamilyInstanceAnnotations;
        }

        private List<AnnotationInstanceInfo> GetFamilyInstanceAnnotations(Document documentFamily,
            FamilyInstance familyInstance, Dictionary<string, bool> loadAnnotationParameters, bool addSymbolSketchLines)
        {
            List<AnnotationInstanceInfo> lstFamilyInstanceAnnotations = new List<AnnotationInstanceInfo>();
           
            // One AnnotationInstanceInfo is produced per symbol info, in the order the collector
            // returns them.
            IEnumerable<AnnotationSymbolInfo> lstSymbolInformation = FamilySymbolAnnotationExtractor.GetSymbolDescriptions(
                documentFamily, familyInstance.Symbol, loadAnnotationParameters, addSymbolSketchLines);
            foreach (AnnotationSymbolInfo annotationSymbolInformation in lstSymbolInformation)
            {
                bool visible = IsVisible(familyInstance, annotationSymbolInformation);
                // Takes the first instance in the family document whose Name equals the symbol's
                // FamilyName, ignoring case, so "Arrow" matches "arrow". When nothing matches, the
                // identity transform is used.
                Transform symbolTransform = documentFamily.GetElements<FamilyInstance>()
                    .FirstOrDefault(
                        item => item.Name.Equals(annotationSymbolInformation.FamilyName, StringComparison.OrdinalIgnoreCase))
                    ?.GetTransform();
                lstFamilyInstanceAnnotations.Add(new AnnotationInstanceInfo
                    (annotationSymbolInformation, visible, symbolTransform ?? Transform.Identity));
            }

            return lstFamilyInstanceAnnotations;
        }

        private bool IsVisible(FamilyInstance familyInstance, AnnotationSymbolInfo annotationSymbolInformation)
        {
            bool visible = true;

            // The parameter route is taken only when both a parameter name and an instance-or-type
            // flag are present.
            if (annotationSymbolInformation.ParameterVisibleName != null
                && annotationSymbolInformation.ParameterVisisbleIsInstance.HasValue)
            {
                // The parameter is read from the instance when the flag is true and from its type
                // when it is false. The integer becomes a boolean, so 0 gives false and 1 gives
                // true.
                visible = Convert.ToBoolean(
                    (annotationSymbolInformation.ParameterVisisbleIsInstance.Value
                        ? (Element)familyInstance
                        : familyInstance.Symbol).LookupParameter(annotationSymbolInformation.ParameterVisibleName)
                    .AsInteger());
            }
            else if (annotationSymbolInformation.Visible != null)
            {
                visible = annotationSymbolInformation.Visible.Value;
            }
            else
            {
                // This guard's condition holds only when there is neither a parameter name nor a
                // fixed value. When a name exists without the flag, visible keeps its default of
                // true.
                GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.False(
                    annotationSymbolInformation.ParameterVisibleName == null && !annotationSymbolInformation.Visible.HasValue);
            }

            return visible;
        }
    }
}
