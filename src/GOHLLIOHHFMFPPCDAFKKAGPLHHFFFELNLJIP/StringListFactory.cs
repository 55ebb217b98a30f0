/*
 * Gives COM clients an AutoDual, COM-visible class whose CreateStringList returns a new, empty
 * StringList on each call. The result is typed only as the GGBFBEHGPHKBIHLFPJIIFBJIADIENIPCHBGL
 * interface, not as a List<string>.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
namespace GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1956A0FE-F42D-46ff-AB85-F71489C96C20")]
    [ComVisible(true)]
    public class StringListFactory
    {
        public GGBFBEHGPHKBIHLFPJIIFBJIADIENIPCHBGL CreateStringList() => new StringList();

        public StringListFactory()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
