// Stands in for Revit's API: Autodesk.Revit.DB.DisplayUnitType.
namespace Autodesk.Revit.DB;

public enum DisplayUnitType
{
    DUT_UNDEFINED = -2,
    DUT_METERS = 0,
    DUT_CENTIMETERS = 1,
    DUT_MILLIMETERS = 2,
    DUT_SQUARE_METERS = 3,
    DUT_CUBIC_METERS = 4,
    DUT_DECIMAL_DEGREES = 5,
    DUT_CELSIUS = 6,
    DUT_CUBIC_METERS_PER_HOUR = 7,
    DUT_LITERS_PER_SECOND = 8,
    DUT_METERS_PER_SECOND = 9,
    DUT_PASCALS = 10,
    DUT_VOLTS = 11,
    DUT_VOLT_AMPERES = 12,
    DUT_WATTS = 13
}
