// Namespaces LightingSymbolFamily's file imports but that hold none of the types it uses (named
// by aliases there); declared here so those using directives resolve.
namespace Melvemex.MiriNor.EL.Revit.BL.SymbolSystem { }
namespace Melvemex.MiriNor.EL.Revit.BL.Symbols { }
