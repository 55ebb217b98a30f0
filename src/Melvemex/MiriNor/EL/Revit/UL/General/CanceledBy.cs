namespace Melvemex.MiriNor.EL.Revit.UL.General
{
    /// <summary>
    /// Who ended a placement or selection.
    /// </summary>
    public enum CanceledBy
    {
        User,
        System
    }
}
