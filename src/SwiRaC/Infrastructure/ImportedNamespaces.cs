// Namespaces InfrastructureProviderFactory's file imports but that hold none of the types it
// uses; declared here so those using directives resolve.
namespace Melvemex.MiriNor.UL.RVS.DocumentSetting { }
namespace Melvemex.MiriNor.UL.RVS.SharedParameter.BL { }
namespace Melvemex.MiriNor.UL.SCG { }
namespace Melvemex.MiriNor.EL.SCG { }
namespace Melvemex.MiriNor.EL.UData.Unit.Main { }
namespace Melvemex.MiriNor.EL.UData.Unit.Layer { }
namespace Melvemex.MiriNor.SY.BL.DictionarySystem { }
namespace Melvemex.MiriNor.BL.LayerSystem { }
namespace SW_Sirac.UL.RVS.SetDefinition { }
namespace SW_Sirac.BL.RVS.SetDefinition { }
namespace SW_Sirac.BL.RVS.SymbolSystem { }
namespace SW_Sirac.Devices { }
namespace SW_Sirac.DATA { }
namespace SW_Sirac.InsertElectroRelating { }
namespace SW_Sirac.BL.RVS.ElectroSystem { }
namespace SW_Sirac.BL.RVS.SpecialWireModel { }
