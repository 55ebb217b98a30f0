// Namespaces the family type updaters' files import but that hold none of the types they use;
// declared here so those using directives resolve.
namespace ALUM.CommandManagement { }
namespace ALUM.Views { }
namespace ALUM.Views.ViewModel { }
