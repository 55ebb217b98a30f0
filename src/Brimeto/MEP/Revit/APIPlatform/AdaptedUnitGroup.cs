namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Unit groups, numbered like the host enum (the adapters convert by casting).
    /// </summary>
    public enum AdaptedUnitGroup
    {
        Common = 0,
        Structural = 1,
        HVAC = 2,
        Electrical = 3,
        Piping = 4,
        Architecture,
        Energy,
        Infrastructure
    }
}
