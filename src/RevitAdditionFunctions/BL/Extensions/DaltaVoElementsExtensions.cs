/*
 * Translates the description text of several symbol and product objects into a target language.
 * Each public extension method picks one string property, usually Description and for product
 * codes also Type, and hands it to one private helper. The helper does the lookup through the
 * translation object returned by MainClass.lal(). The language it uses is the UI language or the
 * output language stored for the current document.
 */
using System;

using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;
using Melvemex.MiriNor.EL.DaltavoLanguage.LAL;
using Autodesk.Revit.DB;
using RevitAdditionFunctions;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Autodesk.Revit.DB.Electrical;
using DaltavoLAL = Melvemex.MiriNor.Shared.Revit.BL.General.ScElDocument;

namespace RevitAdditionFunctions.BL.Extensions
{
    public static class DaltaVoElementsExtensions
    {
        #region GetDaltavoElements SD

        public static string GetDaltavoSymbolsDescription(this DTOELSymbol elSymb, DaltavoLAL lal, EUsedLanguage mainLang)
        {
            return GetDaltavoSymbolDescription(elSymb.Description, lal, mainLang);
        }
        public static string GetDaltavoSymbolsDescription(this DTOPowerDefinition a, DaltavoLAL lal, EUsedLanguage mainLang)
        {
            return GetDaltavoSymbolDescription(a.Description, lal, mainLang);
        }
        public static string GetDaltavoSymbolsDescription(this DTOLightFixtureDefinition a, DaltavoLAL lal, EUsedLanguage mainLang)
        {
            return GetDaltavoSymbolDescription(a.Description, lal, mainLang);
        }

        public static string GetDaltavoSymbolsDescription(this DTOProductCode productCode, DaltavoLAL lal, EUsedLanguage mainLang)
        {
            return GetDaltavoSymbolDescription(productCode.Description, lal, mainLang);
        }
        /// <summary>
        /// Uses the Type property instead of Description, but translates it the same way.
        /// </summary>
        public static string GetDaltavoSymbolsType(this DTOProductCode productCode, DaltavoLAL lal, EUsedLanguage mainLang)
        {
            return GetDaltavoSymbolDescription(productCode.Type, lal, mainLang);
        }

        /// <summary>
        /// The mainLang argument picks the path. UILanguage uses the two-argument GetLangWord
        /// overload, which writes its result through the ref parameter. Any other value looks up
        /// the word in an explicitly named language.
        /// </summary>
        private static string GetDaltavoSymbolDescription(string data, DaltavoLAL lal, EUsedLanguage mainLang)
        {
            // Must be assigned here, because C# requires a ref argument to be definitely assigned
            // before the call.
            string outputData = string.Empty;
            if (mainLang == EUsedLanguage.UILanguage)
            {
                MainClass.lal().GetLangWord(data, ref outputData);
            }
            else
            {
                // Only this branch reads lal. It takes the target language from the
                // output-language setting stored for the Revit document.
                string UsedLanguage = lal.FolderSystemDataByRevitDocument.OutputLanguage;
                outputData = MainClass.lal().GetLangWord(UsedLanguage, data);

            }
            return outputData;
        }
        #endregion

    }
}
