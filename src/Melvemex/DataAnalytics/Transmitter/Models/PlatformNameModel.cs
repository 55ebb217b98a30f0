/*
 * Platforms: Cad is 0 and serializes via EnumMember as "AutoCad", Revit as "Revit".
 */
using System.Runtime.Serialization;

namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public enum PlatformNameModel
    {
        [EnumMember(Value = "AutoCad")]
        Cad = 0,
        [EnumMember(Value = "Revit")]
        Revit = 1
    }
}
