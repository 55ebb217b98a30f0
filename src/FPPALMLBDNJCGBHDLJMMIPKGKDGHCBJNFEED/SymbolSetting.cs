/*
 * Holds three setting names: a name, a visible-setting name and a height-setting name. They are
 * fixed at construction because the setters are private and only the constructor assigns them, so
 * callers can read the values but never change them.
 */
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class SymbolSetting
    {
        private string name;
        private string visibleSetting;
        private string heightSetting;
        public string Name
        {
            get
            {
                return name;
            }
            private set
            {
                name = value;
            }
        }
        public string VisibleSetting
        {
            get
            {
                return visibleSetting;
            }
            private set
            {
                visibleSetting = value;
            }
        }
        public string HeightSetting
        {
            get
            {
                return heightSetting;
            }
            private set
            {
                heightSetting = value;
            }
        }
        /// <summary>
        /// The arguments are stored as given, with no check for null or empty values.
        /// </summary>
        public SymbolSetting(string settingName, string visibleSettingName, string heightSettingName)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            Name = settingName;
            VisibleSetting = visibleSettingName;
            HeightSetting = heightSettingName;
        }
    }
}
