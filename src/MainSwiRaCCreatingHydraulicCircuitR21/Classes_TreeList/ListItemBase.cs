namespace MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList
{
    /// <summary>
    /// An item of a check list; a disabled item is shown but cannot be toggled.
    /// </summary>
    public abstract class ListItemBase
    {
        public bool Enabled { get; set; } = true;
    }
}
