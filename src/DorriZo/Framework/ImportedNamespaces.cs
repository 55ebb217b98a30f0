// Namespaces the part generation's file imports but that hold none of the types it uses (its
// family managers and symbols are the part loaders and type updaters, named by aliases there);
// declared here so those using directives resolve.
namespace DorriZo.Framework.FamilyHandling.Handling { }
namespace DorriZo.Framework.FamilyHandling.Symbols { }
