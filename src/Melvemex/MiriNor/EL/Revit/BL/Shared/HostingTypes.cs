namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    /// <summary>
    /// How a family is hosted; Undefined when unknown.
    /// </summary>
    public enum HostingTypes
    {
        Undefined,
        Free,
        FaceBased,
        Detail
    }
}
