namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    /// <summary>
    /// Where an instance's power comes from: its own power code or its type's light fixture code.
    /// </summary>
    public enum PowerBy
    {
        Undefined,
        PowerCode,
        LightFixtureCode
    }
}
