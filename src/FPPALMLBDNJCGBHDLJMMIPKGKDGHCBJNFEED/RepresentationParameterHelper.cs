/*
 * Chooses the 3D representation shared parameter and category for a Revit category through one
 * lazily created instance. Lighting fixtures map to their own parameter and category, and every
 * other category maps to generic model. IsRepresentationParameter recognizes either of the two
 * parameters.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Versioning;
using System.Security.Policy;
using System.Windows.Media.Animation;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class RepresentationParameterHelper
    {
        private static RepresentationParameterHelper instance;

        public static RepresentationParameterHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RepresentationParameterHelper();
                }
                return instance;
            }
        }

        private RepresentationParameterHelper()
        {
        }

        /// <summary>
        /// Any category other than lighting fixtures gets the generic model parameter, matching the
        /// category choice in GetRepresentationCategory.
        /// </summary>
        public SharedParameter GetRepresentationParameter(Category category)
        {
            if (!category.Is(BuiltInCategory.OST_LightingFixtures))
            {
                return SharedParameterList._3DRepresentationGenericModel;
            }
            return SharedParameterList._3DRepresentationLightingFixtures;
        }

        public BuiltInCategory GetRepresentationCategory(Category category)
        {
            if (!category.Is(BuiltInCategory.OST_LightingFixtures))
                return BuiltInCategory.OST_GenericModel;

            return BuiltInCategory.OST_LightingFixtures;
        }

        /// <summary>
        /// True for either representation parameter, and false for any other shared parameter.
        /// </summary>
        public bool IsRepresentationParameter(SharedParameter sharedParameter)
        {
            if (sharedParameter != SharedParameterList._3DRepresentationGenericModel)
            {
                return sharedParameter == SharedParameterList._3DRepresentationLightingFixtures;
            }
            return true;
        }
    }
}
