namespace Melvemex.MiriNor.Shared.Revit.UL.General
{
    /// <summary>
    /// Which elements a command acts on.
    /// </summary>
    public enum ESelectionType
    {
        ENone,
        EEntireModel,
        ECurrentFloorplan,
        ENewSelection,
        ECurrentSelection
    }
}
