// Namespaces SwitchFamilySymbol's file imports but that hold none of the types it uses; declared
// here so those using directives resolve.
namespace KIBCLJFIIEKEDNAEFMEFPBMLIBBPFLELGBBI { }
namespace KKIHIIDBBBBGHHFLJDOGHGLAHHEEPIFFHNNC { }
