namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Unit conversion of the running host version, between internal and display units.
    /// </summary>
    public interface IUnitUtils
    {
        double ConvertFromInternalUnits(double value, AdaptedDisplayUnitType unitType);

        double ConvertToInternalUnits(double value, AdaptedDisplayUnitType unitType);
    }
}
