// Namespaces the switch range configurator's files import but that hold none of the types they
// use; declared here so those using directives resolve.
namespace DorriZo.Resources.Localizations { }
namespace Melvemex.Hive.Contracts.Core { }
namespace Melvemex.SwitchRangeConfigurator.ApplicationLayer { }
namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Common { }
namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Definitions { }
namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Handling.Configurator { }
namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Interfaces { }
namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Services.BrandingService { }
namespace Melvemex.SwitchRangeConfigurator.Client.Shared { }
namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Extensions { }
namespace Melvemex.SwitchRangeConfigurator.Models.Helpers { }
namespace Melvemex.SwitchRangeConfigurator.PluginIntegration.BusinessLayer.Data.Json { }
namespace Melvemex.SwitchRangeConfigurator.PluginIntegration.BusinessLayer.Interfaces { }
