/*
 * Picks which InfrastructureProvider subclass to build from the localization reported by
 * ULVersionManager.Instance. The de, hu and nl settings each map to their own provider, and every
 * other value maps to the German one. Runtime initialization is tied to constructing a factory
 * object, not to the static creation path.
 */
using DevExpress.XtraEditors;


using Autodesk.Revit.DB;

using Melvemex;
using Melvemex.MiriNor;
using Melvemex.MiriNor.UL;
using Melvemex.MiriNor.UL.RVS;
using Melvemex.MiriNor.UL.SCG;
using Melvemex.MiriNor.EL.SCG;
using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using Melvemex.MiriNor.EL.UData.Unit.Main;
using Melvemex.MiriNor.EL.UData.Unit.Layer;
using Melvemex.MiriNor.UL.RVS.DocumentSetting;
using Melvemex.MiriNor.UL.RVS.SharedParameter;
using Melvemex.MiriNor.UL.RVS.SharedParameter.BL;
using Melvemex.MiriNor.SY.BL.DictionarySystem;

using Melvemex.MiriNor.BL.LayerSystem;

using SW_Sirac.UL.RVS.SetDefinition;
using SW_Sirac.BL.RVS.SetDefinition;
using SW_Sirac.BL.RVS.SymbolSystem;
using SW_Sirac.Devices;
using SW_Sirac.DATA;
using SW_Sirac.InsertElectroRelating;
using SW_Sirac.BL.RVS.ElectroSystem;


using SW_Sirac.BL.RVS.SpecialWireModel;


namespace SwiRaC.Infrastructure
{
    #region factory class
    public class InfrastructureProviderFactory
    {
        /// <summary>
        /// Each call builds a new provider and caches nothing, so repeated calls return distinct
        /// objects. Being static, it never runs the constructor below.
        /// </summary>
        public static InfrastructureProvider CreateInstance()
        {
            switch (Melvemex.MiriNor.EL.BL.SymbolUtilities.ULVersionManager.Instance.Localization)
            {
                case Melvemex.MiriNor.EL.BL.SymbolUtilities.ULVersionManager.ELocalization.de:
                    return new GermanInfrastructureProvider();

                case Melvemex.MiriNor.EL.BL.SymbolUtilities.ULVersionManager.ELocalization.hu:
                    return new HungarianInfrastructureProvider();

                case Melvemex.MiriNor.EL.BL.SymbolUtilities.ULVersionManager.ELocalization.nl:
                    return new DutchInfrastructureProvider();

                // Any localization without its own case gets the same provider as de.
                default:
                    return new GermanInfrastructureProvider();
            }
        }

        public InfrastructureProviderFactory()
        {
            // Runs once for every factory instance constructed, and never through CreateInstance.
            AddOnRuntime.Current.Initialize();
        }
    }
    #endregion
}
