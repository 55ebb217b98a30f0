namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Display units, independent of the host version's own unit enum.
    /// </summary>
    public enum AdaptedDisplayUnitType
    {
        DUT_METERS,
        DUT_CENTIMETERS,
        DUT_MILLIMETERS,
        DUT_SQUARE_METERS,
        DUT_CUBIC_METERS,
        DUT_DECIMAL_DEGREES,
        DUT_WATTS,
        DUT_VOLTS,
        DUT_VOLT_AMPERES,
        DUT_PASCALS,
        DUT_CELSIUS,
        DUT_LITERS_PER_SECOND,
        DUT_CUBIC_METERS_PER_HOUR,
        DUT_METERS_PER_SECOND
    }
}
