namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    using System;
    using System.Linq;
    using Autodesk.Revit.DB;
    using PNEJIIJCJLPHBNPNEJGHOEGHPDNBPHJHAADJ = ElectricalPhaseColoring.ElectricalCategoryExtensions;

    /// <summary>
    /// This class represents an electrical tag family symbol in Revit and
    /// provides the values for several string shared/project parameters
    /// and family parameters which can be used to generate a tag instance.
    /// It contains the logic to parse the family name to obtain the proper information.
    /// </summary>
    public class TagFamilyNameParser
    {
        /// <summary>
        /// The full family name of this electrical tag family symbol.
        /// All other properties can be obtained from this property because
        /// the format of the family name is strictly followed.
        /// </summary>
        private string _FullFamilyName;

        /// <summary>
        /// Cached value of the family name without extension
        /// </summary>
        private string _TagFamilyNameWithoutExtension;

        /// <summary>
        /// Cached value of the family name without prefix and suffix
        /// </summary>
        private string _TagFamilyNameWithoutPrefixAndSuffix;

        /// <summary>
        /// Cached value of the attribute name
        /// </summary>
        private string _AttributeName;

        /// <summary>
        /// Cached value of the Revit category name
        /// </summary>
        private string _RevitCategoryName;

        /// <summary>
        /// The family name without extension.
        /// The name format is "DRAVEVIO_E_Category_Parameter_Text_Size"
        /// where "E" may or may not be present depending on this symbol
        /// being an electrical or instrumentation tag family.
        /// The values of Category, Parameter, Text and Size
        /// can all be read and derived from this property.
        /// In code, the family must start with "DRAVEVIO_E_" or "DRAVEVIO_".
        /// </summary>
        public string TagFamilyNameWithoutExtension
        {
            get
            {
                if(_TagFamilyNameWithoutExtension == null)
                {
                    // The result is cached in the field, so a null from the helper call would make
                    // every read of this property call it again.
                    _TagFamilyNameWithoutExtension = StringExtensions.RemoveSuffix(_FullFamilyName,
                        CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(207228), StringComparison.OrdinalIgnoreCase);
                }
                return _TagFamilyNameWithoutExtension;
            }
        }

        /// <summary>
        /// The tag family name without the prefix ("DRAVEVIO_" or "DRAVEVIO_E_")
        /// and the tag size postfix ("_3.0", "_4.0" or "_5.0" etc.")
        /// </summary>
        public string TagFamilyNameWithoutPrefixAndSuffix
        {
            get
            {
                if(_TagFamilyNameWithoutPrefixAndSuffix == null)
                {
                    // The longer electrical prefix is tested first because a name that starts with
                    // it also starts with the shorter instrumentation prefix, and testing the
                    // shorter one first would leave "E_" at the front of the result.
                    if (TagFamilyNameWithoutExtension.StartsWith(
                        CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201628),
                        StringComparison.OrdinalIgnoreCase))
                    {
                        // Two removals run on the name: the inner call uses the electrical-prefix
                        // key and the outer call uses the key that the else branch also uses, and
                        // then the size suffix is removed. All of these comparisons ignore case.
                        _TagFamilyNameWithoutPrefixAndSuffix = StringExtensions.RemoveSuffix(
                            StringExtensions.RemovePrefix(
                            StringExtensions.RemovePrefix(TagFamilyNameWithoutExtension,
                            CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201628), StringComparison.OrdinalIgnoreCase),
                            CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203566), StringComparison.OrdinalIgnoreCase),
                            CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(207240), StringComparison.OrdinalIgnoreCase);
                    }
                    else
                    {
                        _TagFamilyNameWithoutPrefixAndSuffix = StringExtensions.RemoveSuffix(
                            StringExtensions.RemovePrefix(TagFamilyNameWithoutExtension,
                            CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203566), StringComparison.OrdinalIgnoreCase),
                            CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204002), StringComparison.OrdinalIgnoreCase);
                    }
                }
                return _TagFamilyNameWithoutPrefixAndSuffix;
            }
        }

        /// <summary>
        /// The shared parameter that carries the value of the tag text.
        /// The format of the name is either "Category_Text" or
        /// "Category_Parameter_Text"
        /// </summary>
        public string AttributeName
        {
            get
            {
                if (_AttributeName == null)
                {
                    // The parts are split on every underscore, so a category name that itself
                    // contains underscores gives more than two parts.
                    string[] nameParts = TagFamilyNameWithoutPrefixAndSuffix.Split('_');
                    // The name counts as specific only when the second part matches an electrical
                    // category name. A name with no underscore has a single part and is never
                    // specific.
                    var isSpecificAttribute = nameParts.Length >= 2 ? IsElectricalCategoryName(nameParts[1]) : false;
                    // When the name is specific, its first part is the attribute. Otherwise the
                    // whole stripped name is the attribute, for example "Category_Text".
                    _AttributeName = isSpecificAttribute ? nameParts.Length > 0 ? nameParts[0] : string.Empty : TagFamilyNameWithoutPrefixAndSuffix;
                }
                return _AttributeName;
            }
        }

        /// <summary>
        /// The name of the Revit category in which the tag can be placed.
        /// </summary>
        public string RevitCategoryName
        {
            get
            {
                if (_RevitCategoryName == null)
                {
                    string[] nameParts = TagFamilyNameWithoutPrefixAndSuffix.Split('_');
                    var isSpecificAttribute = nameParts.Length >= 2 ? IsElectricalCategoryName(nameParts[1]) : false;
                    // Every part after the first is joined again, so a category name with
                    // underscores comes back whole. When the name is not specific, the category is
                    // empty rather than null, which keeps the cache from being computed again.
                    _RevitCategoryName = isSpecificAttribute ? string.Join(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7484), nameParts.Skip(1)) : string.Empty;
                }
                return _RevitCategoryName;
            }
        }

        /// <summary>
        /// Constructor that accepts the full family name.
        /// </summary>
        /// <param name="fullFamilyName"></param>
        public TagFamilyNameParser(string fullFamilyName)
        {
            // The name is not checked here. A null name only fails later, on the first property
            // read, when the string helpers and Split run on it.
            _FullFamilyName = fullFamilyName;
        }

        /// <summary>
        /// Determines if the given name matches the name of one of the
        /// electrical categories
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        private bool IsElectricalCategoryName(string category)
        {
            // The comparison is exact and case-sensitive, unlike the prefix and suffix handling
            // above, so a category part that differs only in case is not treated as specific.
            return PNEJIIJCJLPHBNPNEJGHOEGHPDNBPHJHAADJ.LstElectricalCategories.Any(item => PNEJIIJCJLPHBNPNEJGHOEGHPDNBPHJHAADJ.GetCategoryName(item) == category);
        }
    }
}
