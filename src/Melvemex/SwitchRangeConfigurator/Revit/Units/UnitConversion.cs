using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace Melvemex.SwitchRangeConfigurator.Revit.Units
{
    /// <summary>
    /// Lengths between Revit's internal unit (feet) and the configurator's millimetres.
    /// </summary>
    public static class UnitConversion
    {
        public static double FromInternalUnits(double value) => value.FeetToMm();

        public static double ToInternalUnits(double value) => value.MmToFeet();
    }
}
