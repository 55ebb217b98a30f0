/*
 * Installation progress states with explicit integers 0 to 2 and EnumMember names matching the
 * member names.
 */
using System.Runtime.Serialization;

namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public enum AppInstallationStatus
    {
        [EnumMember(Value = "Started")]
        Started = 0,
        [EnumMember(Value = "Finished")]
        Finished = 1,
        [EnumMember(Value = "Cancelled")]
        Cancelled = 2
    }
}
