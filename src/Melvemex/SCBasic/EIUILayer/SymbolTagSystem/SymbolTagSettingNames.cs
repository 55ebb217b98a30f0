namespace Melvemex.SCBasic.EIUILayer.SymbolTagSystem
{
    /// <summary>
    /// A tag's name and the names of the settings that hold its visibility and its height.
    /// </summary>
    public class SymbolTagSettingNames
    {
        public string Name { get; }

        public string VisibleSetting { get; }

        public string HeightSetting { get; }

        public SymbolTagSettingNames(string name, string visibleSetting, string heightSetting)
        {
            Name = name;
            VisibleSetting = visibleSetting;
            HeightSetting = heightSetting;
        }
    }
}
