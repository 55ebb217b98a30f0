// Namespaces the part loaders' files import but that hold none of the types they use; declared
// here so those using directives resolve.
namespace RVSUtilities { }
