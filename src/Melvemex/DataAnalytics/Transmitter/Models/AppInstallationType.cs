/*
 * Installation operation kinds numbered 0 to 3; each EnumMember name matches its member name for
 * serializers that honor it.
 */
using System.Runtime.Serialization;

namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public enum AppInstallationType
    {
        [EnumMember(Value = "Install")]
        Install = 0,
        [EnumMember(Value = "Update")]
        Update = 1,
        [EnumMember(Value = "Repair")]
        Repair = 2,
        [EnumMember(Value = "Uninstall")]
        Uninstall = 3
    }
}
