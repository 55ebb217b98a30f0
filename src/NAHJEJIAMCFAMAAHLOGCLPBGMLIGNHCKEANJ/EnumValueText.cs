using System;
using DorriZo.Transmitter;

namespace NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ
{
    /// <summary>
    /// The text an enum value is sent as: hands on to <see cref="EnumExtensions.GetEnumMemberValue{TEnum}"/>.
    /// </summary>
    internal static class EnumValueText
    {
        public static string DLPANBCMJOLJMBEFKOLJCGPDNDOADAFDOHNI<TEnum>(TEnum value) where TEnum : Enum
        {
            return value.GetEnumMemberValue();
        }
    }
}
