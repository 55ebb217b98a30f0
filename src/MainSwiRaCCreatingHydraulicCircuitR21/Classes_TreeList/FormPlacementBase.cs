namespace MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList
{
    /// <summary>
    /// Base of the classes that keep a form's placement.
    /// </summary>
    public abstract class FormPlacementBase
    {
    }
}
