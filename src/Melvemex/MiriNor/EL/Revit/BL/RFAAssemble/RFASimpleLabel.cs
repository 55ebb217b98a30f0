using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using ConverterFormatHelper = ElectricalPhaseColoring.ElectricalCategoryExtensions;
using TagFamilyTypeNameBuilder = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.TagFamilyTypeNameBuilder;

namespace Melvemex.MiriNor.EL.Revit.BL.RFAAssemble
{
    /// <summary>
    /// Rfa of a simple label, optionally bound to a category
    /// </summary>
    public class RFASimpleLabel : RFABasicWithParamDevice
    {
        /// <summary>
        /// Name of label in English
        /// </summary>
        private string _originalNameLabel;

        private BuiltInCategory _originalCategory;

        /// <summary>
        /// Name obtained from label and category
        /// </summary>
        private string _labelandcat;

        /// <summary>
        /// Concat Label + Category
        /// </summary>
        public string AttributeAndCategory
        {
            get
            {
                // The label is built once. Category and label are fixed after construction.
                if (_labelandcat == null)
                {
                    string strcat = GetCategoryName(_originalCategory);
                    // With no category, the label name alone is used. Otherwise the two are
                    // joined, for example "ELEMENT_5.14 - ElectricalEquipment".
                    _labelandcat = string.IsNullOrEmpty(strcat) ? _originalNameLabel : $"{_originalNameLabel} - {strcat}";
                }
                return _labelandcat;
            }
        }

        /// <summary>
        /// List with one rfa family <see cref="RFABasic.LstFamilyNames"/>
        /// </summary>
        public override List<string> LstFamilyNames
        {
            get
            {
                return [
                        @"AnnotationSymbol\" + AttributeAndCategory + @".rfa"
                        ];
            }
        }

        public override List<BuiltInCategory> LstFamilyCategories
        {
            get
            {
                return
                    [
                    _originalCategory == BuiltInCategory.INVALID ? BuiltInCategory.OST_MultiCategoryTags : ConverterFormatHelper.GetTagCategory(_originalCategory)
                    ];
            }
        }

        /// <summary>
        /// List with one load scale family, based on constructor values.
        /// </summary>
        public override List<string> LstFamilySymbolNames
        {
            get
            {
                // One tag type is listed for each scale from 1.2 to 10, followed by the "Plan"
                // type. A new list is returned on every access.
                return
                    [
                    new TagFamilyTypeNameBuilder(1.2).TagFamilyTypeName,
                    new TagFamilyTypeNameBuilder(1.8).TagFamilyTypeName,
                    new TagFamilyTypeNameBuilder(2.5).TagFamilyTypeName,
                    new TagFamilyTypeNameBuilder(3.5).TagFamilyTypeName,
                    new TagFamilyTypeNameBuilder(5).TagFamilyTypeName,
                    new TagFamilyTypeNameBuilder(7).TagFamilyTypeName,
                    new TagFamilyTypeNameBuilder(10).TagFamilyTypeName,
                    @"Plan",
                    ];
            }
        }

        public RFASimpleLabel(string originalNameLabel, BuiltInCategory originalCategory)
        {
            _originalCategory = BuiltInCategory.INVALID;

            _originalNameLabel = originalNameLabel;

            // The category is kept only for labels that allow a choice of category. For every
            // other label it is forced to INVALID, so the name carries no category suffix.
            _originalCategory = IsChangeableCategory(originalNameLabel) ? originalCategory : BuiltInCategory.INVALID;
        }

        /// <summary>
        /// Get the possible Electro categories
        /// </summary>
        public static List<BuiltInCategory> GetRightCategories(string label)
        {
            var lstCat = new List<BuiltInCategory>();

            // The label comparison ignores case. Unrecognised labels get an empty list, which
            // makes their category unchangeable.
            if (string.Equals(label, @"ELEMENT_5.14", StringComparison.OrdinalIgnoreCase))
            {
                lstCat.AddRange(ConverterFormatHelper.LstElectricalCategories);
            }
            else if (string.Equals(label, @"ELEMENTS_5.1.15", StringComparison.OrdinalIgnoreCase))
            {
                lstCat.Add(BuiltInCategory.OST_ElectricalEquipment);
            }

            return lstCat;
        }

        /// <summary>
        /// Get the category name as is shown in Revit
        /// </summary>
        public static string GetCategoryName(BuiltInCategory cat)
        {
            // The first four characters are dropped, which removes the "OST_" prefix. For example,
            // OST_LightingFixtures becomes "LightingFixtures".
            return cat == BuiltInCategory.INVALID ? string.Empty : cat.ToString().Remove(0, 4);
        }

        /// <summary>
        /// Determines whether label has any selectable categories
        /// </summary>
        private bool IsChangeableCategory(string nameLabel)
        {
            return GetRightCategories(nameLabel).Any();
        }
    }
}
