/*
 * Builds, on first read, the list of family paths for one frame given its orientation and DN. The
 * list holds an optional face-based template path from the base class lookup, then the plan
 * annotation symbol path. Orientation and DN are set only in the constructor, so the cached list
 * never goes stale.
 */
namespace Melvemex.MiriNor.EL.Revit.BL.RFAAssemble
{
    using Autodesk.Revit.DB;
    using Melvemex.MiriNor.EL.Revit.BL.Shared;
    using System.Collections.Generic;
    using FrameOrientation = Melvemex.SwitchRangeConfigurator.Shared.Enums.ElementOrientations;

    public class FamilyManagementFolder : RFABasic
    {
        /// <summary>
        /// Type of <see cref="Melvemex.MiriNor.EL.Revit.BL.Elements.PnlConnectionsFrame"/>
        /// </summary>
        private FrameOrientation _frameorientation;

        /// <summary>
        /// DN of <see cref="Melvemex.MiriNor.EL.Revit.BL.Elements.PnlConnectionsFrame"/>
        /// </summary>
        private int _framedn;

        /// <summary>
        /// Vertical selects "F_G_PY_" and every other orientation selects "F_G_PX_". For example,
        /// Vertical with DN 50 gives the name LocalizationPrefix + "F_G_PY_50".
        /// </summary>
        private string FramePrefix => _frameorientation == FrameOrientation.Vertical ? @"F_G_PY_" : @"F_G_PX_";

        private List<string> _lstFamilyNames;

        public override List<string> LstFamilyNames
        {
            get
            {
                if (_lstFamilyNames is null)
                {
                    _lstFamilyNames = [];

                    // A null or empty result means no template was found, and nothing is added for
                    // it.
                    string fbf = GetAdaptiveFamilyStandardTemplatePath($"{LocalizationPrefix}{FramePrefix}{_framedn}", HostingTypes.FaceBased);

                    if (!string.IsNullOrEmpty(fbf))
                    {
                        _lstFamilyNames.Add(fbf);
                    }

                    // This entry is always added, so the list holds one or two paths.
                    _lstFamilyNames.Add(@"AnnotationSymbol\" + LocalizationPrefix + FramePrefix + _framedn + @"_Plan.rfa");
                }

                return _lstFamilyNames;
            }
        }

        public FamilyManagementFolder(FrameOrientation frameorientation, int framedn)
        {
            this._frameorientation = frameorientation;
            _framedn = framedn;
        }
    }
}
