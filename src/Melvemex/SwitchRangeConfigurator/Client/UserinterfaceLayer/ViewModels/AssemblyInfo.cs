using System.Linq;
using System.Reflection;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    /// <summary>
    /// The add-in assembly's embedded resources.
    /// </summary>
    public static class AssemblyInfo
    {
        public static bool DoesManifestResourceNameExist(string name)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceNames().Contains(name);
        }
    }
}
