/*
 * Resolves the family files for one symbol: a main family, then front, section and detail-mask
 * annotation files. The main path comes first from the base class's standard template lookup for
 * the hosting type, then from its component template lookup. If both fail, it is built under
 * AnnotationSymbol from the symbol name. Its ending depends on the hosting type and the Hilti
 * flag. The list is cached on first read, and category and type-name lists are returned empty.
 */
namespace Melvemex.MiriNor.EL.Revit.BL.RFAAssemble
{
    using Melvemex.Shared.General;
    using Melvemex.MiriNor.EL.Revit.BL.Shared;
    using System.Collections.Generic;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Specific rfa and one family type loaded. E.g L_Mn_M10_Plan.rfa. Remember to deliver this above rfa. E.g L_Mn_M10.rfa
    /// </summary>
    public class RFASimpleSymbol : RFABasicWithParamDevice
    {
        /// <summary>
        /// Name of Ground symbol
        /// </summary>
        private string _nameSymbol;

        protected string NameSymbol => _nameSymbol;

        /// <summary>
        /// Type of host
        /// </summary>
        private HostingTypes _hosting;

        /// <summary>
        /// For channel hilti
        /// </summary>
        private bool _isHiltiLight;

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
                    _lstFamilyNames = [];

                    string sGround = GetPathGround();

                    string fbf = GetAdaptiveFamilyStandardTemplatePath(_nameSymbol, _hosting);

                    // A null or empty standard template result falls through to the component
                    // template lookup.
                    if (string.IsNullOrEmpty(fbf))
                    {
                        fbf = GetComponentAdaptativeFamilyTemplate(_nameSymbol);
                    }

                    if (!string.IsNullOrEmpty(fbf))
                    {
                        // Removes "_Plan.rfa" (ignoring case) and appends the ground suffix. A
                        // template ending in "X_Plan.rfa" therefore becomes "X_Ground.rfa", or
                        // "X_DetailMask.rfa" for Detail hosting.
                        fbf = StringComparerExtended.Replace(fbf, @"_Plan.rfa", "", System.StringComparison.OrdinalIgnoreCase);

                        fbf += sGround;
                    }
                    else
                    {
                        string sPlanStatus = string.Empty;

                        // Only face-based hosting inserts "_Plan" in the fallback name. For
                        // "L_Mn_M10" face-based and not Hilti, the path is
                        // "AnnotationSymbol\L_Mn_M10_Plan_Ground.rfa". With Free hosting it is
                        // "AnnotationSymbol\L_Mn_M10_Ground.rfa".
                        if (_hosting == HostingTypes.FaceBased)
                        {
                            sPlanStatus = @"_Plan";
                        }

                        fbf = @"AnnotationSymbol\" + _nameSymbol + sPlanStatus + sGround;
                    }

                    _lstFamilyNames.Add(fbf);

                    // These three entries do not depend on hosting. With Detail hosting and the
                    // fallback name, the last one equals the main entry, so that path appears
                    // twice.
                    _lstFamilyNames.AddRange([
                        @"AnnotationSymbol\" + _nameSymbol + @"_Front.rfa",
                        @"AnnotationSymbol\" + _nameSymbol + @"_Section.rfa",
                        @"AnnotationSymbol\" + _nameSymbol + @"_DetailMask.rfa",
                        ]);
                }

                return _lstFamilyNames;
            }
        }

        /// <summary>
        /// Gets the ground path
        /// </summary>
        private string GetPathGround()
        {
            // Detail hosting takes precedence over the Hilti flag. Otherwise the Hilti flag picks
            // "_Ground_Hilti.rfa" over "_Ground.rfa".
            return _hosting == HostingTypes.Detail ? @"_DetailMask.rfa" : (_isHiltiLight ? @"_Ground_Hilti.rfa" : @"_Ground.rfa");
        }

        public override List<BuiltInCategory> LstFamilyCategories
        {
            get
            {
                return ([]);
            }
        }

        /// <summary>
        /// One family type is loaded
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
        public RFASimpleSymbol(string nameSymbol, HostingTypes hosting = HostingTypes.Free, bool isHiltiLight = false)
        {
            _hosting = HostingTypes.Free;

            _nameSymbol = nameSymbol;

            _hosting = hosting;

            _isHiltiLight = isHiltiLight;
        }
    }
}
