namespace Melvemex.MiriNor.Shared.Revit.Extensions
{
    /// <summary>
    /// How an element describes itself: in bracketed fields a CAD side can parse, or as a line for
    /// the user.
    /// </summary>
    public enum ElementDescriptionType
    {
        CADParsable,
        UserFriendly
    }
}
