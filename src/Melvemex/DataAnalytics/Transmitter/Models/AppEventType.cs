/*
 * Analytics event kinds, each with a fixed integer and an EnumMember name; serializers that honor
 * EnumMember write that name, so Start goes out as "AppStart" and BimMe as "BIMme". Changing a
 * Value string changes the emitted text, while renaming a member alone does not.
 */
using System.Runtime.Serialization;

namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public enum AppEventType
    {
        [EnumMember(Value = "AppStart")]
        Start = 0,
        [EnumMember(Value = "About")]
        About = 1,
        [EnumMember(Value = "Help")]
        Help = 2,
        [EnumMember(Value = "Settings")]
        Settings = 3,
        [EnumMember(Value = "Login")]
        Login = 4,
        [EnumMember(Value = "Logout")]
        Logout = 5,
        [EnumMember(Value = "Nodesolver")]
        Nodesolver = 6,
        [EnumMember(Value = "Placer")]
        Placer = 7,
        [EnumMember(Value = "BIMme")]
        BimMe = 8,
        [EnumMember(Value = "CommunicationChannel")]
        CommunicationChannel = 9,
        [EnumMember(Value = "ContactUs")]
        ContactUs = 10,
        [EnumMember(Value = "Installer")]
        Installer = 11
    }
}
