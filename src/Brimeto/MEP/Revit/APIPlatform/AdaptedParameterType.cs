namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Parameter types, numbered like the host enum (the adapters convert by casting).
    /// </summary>
    public enum AdaptedParameterType
    {
        Invalid = 0,
        Text = 1,
        Integer = 2,
        Length = 4,
        YesNo = 5,
        ElectricalPotential = 6,
        ElectricalPower = 7,
        ElectricalDemandFactor = 8,
        LoadClassification = 9
    }
}
