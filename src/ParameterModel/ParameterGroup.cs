/*
 * Keyed group of ParameterItem entries with an active flag. Items starts as an empty list, so
 * callers can add to it without a null check.
 */
using System.Collections.Generic;
namespace ParameterModel
{
    public class ParameterGroup
    {
        public string Key;

        public bool IsActive;

        public List<ParameterItem> Items;

        public ParameterGroup()
        {
          PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
          Items = new List<ParameterItem>();
        }
    }
}
