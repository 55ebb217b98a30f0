namespace Melvemex.MiriNor.EL.Revit.UL.General
{
    /// <summary>
    /// Kind of face a placement prefers; the schedule kinds are not offered in lists.
    /// </summary>
    public enum EPreferedTypeOfFace
    {
        Undefined,
        All,
        Floor,
        Wall,
        Ceiling,
        Schedule_OnLine,
        Schedule_Free
    }
}
