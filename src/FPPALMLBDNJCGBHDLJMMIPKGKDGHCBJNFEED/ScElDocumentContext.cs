using System.Collections.Generic;
using Autodesk.Revit.DB;
using DorriZo.BLFamilySystem.Families;
using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The document context: the ScElDocument with the mounting types its tag settings prefer.
    /// </summary>
    public class ScElDocumentContext : ScElDocument
    {
        public ScElDocumentContext(Document document)
            : base(document)
        {
        }

        /// <summary>
        /// The mounting types in the order the document's tag generation settings prefer them.
        /// </summary>
        public List<MountingType> LstMountingTypesOrderedByPreference => new RevitDocumentsTagGenerationAdvancedSettingsAccess(Document).LstMountingTypesOrderedByPreference;
    }
}
