/*
 * COM-visible class with a fixed GUID and an auto-dual interface that lets COM clients reach the
 * ErrorContainer singleton. BDECKBFCBEKEHAKCNKCGEIBEFDPCGCCJGCLH returns
 * ErrorContainer.Instance(), so every instance of this class shares the same stored error.
 */
using Melvemex.Shared.General.LanguageSystem;
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace JKMIHECPPGALCBPJICCNPNFFCJKEENFLNBEN
{
    [ComVisible(true),
    Guid("64B57C72-A894-40c5-9774-6FC374162BC2"),
    ClassInterface(ClassInterfaceType.AutoDual)]
    public class GKDNDBMKGBLEJDDKJNDBGIOMDKGHLOAIJEFM
    {
        public IErrorContainer BDECKBFCBEKEHAKCNKCGEIBEFDPCGCCJGCLH()
        {
            return ErrorContainer.Instance();
        }
        public GKDNDBMKGBLEJDDKJNDBGIOMDKGHLOAIJEFM()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
