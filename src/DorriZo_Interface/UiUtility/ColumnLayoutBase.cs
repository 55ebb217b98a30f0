using MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList;

namespace DorriZo_Interface.UiUtility
{
    /// <summary>
    /// Column layout kept as text: the column header settings, saved and loaded as their storage
    /// string.
    /// </summary>
    public class ColumnLayoutBase : ColumnHeaderSettings
    {
        public virtual string SaveLayout() => ToStorageString();

        public virtual void LoadLayout(string layout) => LoadFromString(layout);
    }
}
