namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// Why a numeric control rejected its text; eNoError when it did not.
    /// </summary>
    public enum ENumericComponentError
    {
        eNoError,
        eGeneral,
        eEmptyValue,
        eNotInteger,
        eAllowNegative,
        eInvalidDecimalSeparators,
        ePrecision,
        eOutOfRange,
        eTooLarge,
        eOverFlow
    }
}
