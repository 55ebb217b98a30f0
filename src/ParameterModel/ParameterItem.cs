/*
 * Single parameter entry held as plain string fields plus a position. Index starts at -1, so a
 * fresh item is told apart from one placed at position 0.
 */
namespace ParameterModel
{
    public class ParameterItem
    {
        public string Name;

        public string Type;

        public string Value;

        public string Text;

        public int Index;

        public ParameterItem()
        {
          PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
          Index = -1;
        }
    }
}
