// Namespaces LightingSymbolFamily's and TagSelectionFilter's files import but that hold none of
// the types they use (named by aliases there); declared here so those using directives resolve.
namespace Melvemex.MiriNor.EL.Revit.BL.SymbolSystem { }
namespace Melvemex.MiriNor.EL.Revit.BL.Symbols { }
namespace ScElectricalSystem.ElectroTags { }
namespace Melvemex.MiriNor.ScElectricalSystem.Electrofitting.Wires.WireExtension.RulesWireExtension.WireExtensionParameter.TagExtensionParameter { }
namespace Melvemex.MiriNor.Shared.Revit.DL.Parameters { }
