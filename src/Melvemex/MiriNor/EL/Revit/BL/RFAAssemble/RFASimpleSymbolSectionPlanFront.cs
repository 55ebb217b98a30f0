/*
 * Resolves four family files for a symbol that needs only plan, front, section and detail-mask
 * views. The plan path comes from the base class's face-based template lookup and is made to end
 * in "_Plan.rfa". If that lookup finds nothing, the plan path is built under AnnotationSymbol. The
 * other three paths are built from the symbol name plus the face-based hosting suffix. The list is
 * cached on first read, and category and type-name lists are empty.
 */
namespace Melvemex.MiriNor.EL.Revit.BL.RFAAssemble
{
    using Melvemex.Shared.General;
    using Melvemex.MiriNor.EL.Revit.BL.Shared;
    using System.Collections.Generic;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Manage Symbol Rfa. E.g. multi_panel, fancoil, etc, where I need just the rfa section, plan and front side.
    /// </summary>
    public class RFASimpleSymbolSectionPlanFront : RFABasicWithParamDevice
    {
        /// <summary>
        /// Name of Symbol
        /// </summary>
        private string _nameSymbol;

        /// <summary>
        /// Family path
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
                    _lstFamilyNames =
                            [
                        ];

                    string fbf = GetAdaptiveFamilyStandardTemplatePath(_nameSymbol, HostingTypes.FaceBased);

                    if (!string.IsNullOrEmpty(fbf))
                    {
                        // Stripping before appending keeps one "_Plan.rfa" ending: "X_Plan.rfa"
                        // becomes "X", then "X_Plan.rfa" again.
                        fbf = StringComparerExtended.Replace(fbf, "_Plan.rfa", "", System.StringComparison.OrdinalIgnoreCase);

                        fbf += @"_Plan.rfa";
                    }
                    else
                    {
                        // This fallback plan path carries no hosting suffix, unlike the three
                        // paths added below.
                        fbf = @"AnnotationSymbol\" + _nameSymbol + @"_Plan.rfa";
                    }


                    _lstFamilyNames.Add(fbf);

                    // The suffix comes from the base class and is inserted between the name and
                    // each view ending.
                    string ffbf = GetHostingTypeSuffix(HostingTypes.FaceBased);

                    _lstFamilyNames.AddRange([
                        @"AnnotationSymbol\" + _nameSymbol + ffbf + @"_Front.rfa",
                        @"AnnotationSymbol\" + _nameSymbol + ffbf + @"_Section.rfa",
                        @"AnnotationSymbol\" + _nameSymbol + ffbf + @"_DetailMask.rfa",
            ]);
                }

                return _lstFamilyNames;
            }
        }

        /// <summary>
        /// No categories are reported for these families.
        /// </summary>
        public override List<BuiltInCategory> LstFamilyCategories
        {
            get
            {
                return ([]);
            }
        }

        /// <summary>
        /// No family type names are requested, so the type list is empty.
        /// </summary>
        public override List<string> LstFamilySymbolNames
        {
            get
            {
                return ([]);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RFASimpleSymbolSectionPlanFront(string nameSymbol)
        {
            _nameSymbol = nameSymbol;
        }
    }
}
