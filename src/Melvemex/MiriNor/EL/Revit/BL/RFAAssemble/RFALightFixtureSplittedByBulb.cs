namespace Melvemex.MiriNor.EL.Revit.BL.RFAAssemble
{
    using Autodesk.Revit.DB;
    using Melvemex.MiriNor.EL.BL.SymbolUtilities;
    using Melvemex.MiriNor.EL.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Manage Light fixture based on vendor and product code.
    /// </summary>
    public class RFALightFixtureSplittedByBulb : RFABasicWithParamDevice
    {
        private Document _doc;

        private DtoProductLightFixtureCode _dtoProductLightFixtureDefinition;

        /// <summary>
        /// Family folder name to Find it at the root folder of family 
        /// </summary>
        private string _familyFolderName3DFromDtoProductLightFixtureCode;

        /// <summary>
        /// Get the family folder name of 3D Rfa based on batch or single product code
        /// </summary>
        public string Family3DFromDtoProductLightFixtureCode
        {
            get
            {
                // The result is cached only once it is non-null. If nothing is found, the lookup
                // runs again on every read.
                if (_familyFolderName3DFromDtoProductLightFixtureCode == null)
                {
                    // A definition-based entry takes the explicit 3D family representation first
                    // and falls back to the mounting's nested family name. Otherwise the product
                    // code is looked up in the document's output language.
                    if (_dtoProductLightFixtureDefinition.HasDtoProductCodeOrLightFixtureDefinition)
                    {
                        // It means batch, probably
                        if (!string.IsNullOrEmpty(_dtoProductLightFixtureDefinition.FamilyRepresentation3DFromProductCodeOrLightFixtureDefinition))
                        {
                            // Only the file name without its extension is kept. For example,
                            // "Lights\LF_A.rfa" becomes "LF_A".
                            _familyFolderName3DFromDtoProductLightFixtureCode = System.IO.Path.GetFileNameWithoutExtension(_dtoProductLightFixtureDefinition.FamilyRepresentation3DFromProductCodeOrLightFixtureDefinition);
                        }
                        else
                        {
                            // When there is no representation and no mounting, the value stays
                            // null.
                            if (_dtoProductLightFixtureDefinition.MountingFromProductCodeOrLightFixtureDefinition is not null)
                            {
                                _familyFolderName3DFromDtoProductLightFixtureCode = _dtoProductLightFixtureDefinition.MountingFromProductCodeOrLightFixtureDefinition.AsNestedFamilyName;
                            }
                        }
                    }
                    else
                    {
                        // Single product code
                        var searchProduct = MountingType.GetByProductLightFixtureCodeInElectroSymbol(MiriNorDocumentService.Instance.Get(_doc).FolderSystemDataByRevitDocument.OutputLanguage, _dtoProductLightFixtureDefinition.ProductCodeOrLightFixtureCode);

                        // An unknown product code leaves the value null, so the lookup is retried
                        // on the next access.
                        if (searchProduct is not null)
                        {
                            _familyFolderName3DFromDtoProductLightFixtureCode = searchProduct.AsNestedFamilyName;
                        }
                    }

                }

                return _familyFolderName3DFromDtoProductLightFixtureCode;
            }
        }

        /// <summary>
        /// Family path to Find it at the root folder of family
        /// </summary>
        private List<string> _lstFamilyNames;

        /// <summary>
        /// Family Path
        /// </summary>
        public override List<string> LstFamilyNames
        {
            get
            {

                if (_lstFamilyNames == null)
                {
                    // The list is cached with whatever the 3D name was at first access, which can
                    // be a single null entry. It is not rebuilt later, even if a later lookup
                    // would succeed.
                    _lstFamilyNames = [
                        Family3DFromDtoProductLightFixtureCode
                        ];
                }
                return _lstFamilyNames;
            }
        }

        /// <summary>
        /// Type name to Find it at the root folder of family. 3D 
        /// </summary>
        private string _familyType3DFromDtoProductLightFixtureCode;

        /// <summary>
        /// Get the type of 3D Rfa based on batch or single product code
        /// </summary>
        public string FamilyType3DFromDtoProductLightFixtureCode
        {
            get
            {
                if (_familyType3DFromDtoProductLightFixtureCode == null)
                {
                    // This follows the same precedence as the 3D family name: the explicit type,
                    // then the mounting's nested type, then a lookup by product code.
                    if (_dtoProductLightFixtureDefinition.HasDtoProductCodeOrLightFixtureDefinition)
                    {
                        // It means batch, probably
                        if (!string.IsNullOrEmpty(_dtoProductLightFixtureDefinition.FamilyType3DFromProductCodeOrLightFixtureDefinition))
                        {
                            // The explicit type name is used as given.
                            _familyType3DFromDtoProductLightFixtureCode = _dtoProductLightFixtureDefinition.FamilyType3DFromProductCodeOrLightFixtureDefinition;
                        }
                        else
                        {
                            if (_dtoProductLightFixtureDefinition.MountingFromProductCodeOrLightFixtureDefinition is not null)
                            {
                                _familyType3DFromDtoProductLightFixtureCode = _dtoProductLightFixtureDefinition.MountingFromProductCodeOrLightFixtureDefinition.AsNestedFamilyTypeName;
                            }
                        }
                    }
                    else
                    {
                        // Single product code
                        var searchProduct = MountingType.GetByProductLightFixtureCodeInElectroSymbol(MiriNorDocumentService.Instance.Get(_doc).FolderSystemDataByRevitDocument.OutputLanguage, _dtoProductLightFixtureDefinition.ProductCodeOrLightFixtureCode);

                        if (searchProduct is not null)
                        {
                            _familyType3DFromDtoProductLightFixtureCode = searchProduct.AsNestedFamilyTypeName;
                        }
                    }

                }

                return _familyType3DFromDtoProductLightFixtureCode;
            }
        }

        /// <summary>
        /// Type name to Find it at the root folder of family
        /// </summary>
        private List<string> _lstFamilySymbolNames;

        /// <summary>
        /// Type Name
        /// </summary>
        public override List<string> LstFamilySymbolNames
        {
            get
            {
                if (_lstFamilySymbolNames == null)
                {
                    // The list is cached on first access and may hold a single null entry when no
                    // type was resolved.
                    _lstFamilySymbolNames = [
                        FamilyType3DFromDtoProductLightFixtureCode
                        ];
                }
                return _lstFamilySymbolNames;
            }
        }

        /// <summary>
        /// The document is kept so product-code lookups can read the output language for that
        /// document.
        /// </summary>
        public RFALightFixtureSplittedByBulb(Document doc, DtoProductLightFixtureCode dtoProductLightFixtureCode)
        {
            _doc = doc;
            _dtoProductLightFixtureDefinition = dtoProductLightFixtureCode;
        }
    }
}
