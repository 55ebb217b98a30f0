/*
 * Provides a List<string> that also implements GGBFBEHGPHKBIHLFPJIIFBJIADIENIPCHBGL. It has a
 * fixed COM class Guid, exposes no generated class interface, and names Item as its default
 * member. StringListFactory hands out instances.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
namespace GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5CC4FDA1-D3FA-4981-91E3-405CACC7EB81")]
    [DefaultMember("Item")]
    public class StringList : List<string>, GGBFBEHGPHKBIHLFPJIIFBJIADIENIPCHBGL
    {
        /// <summary>
        /// This hides List.Sort and does not override it. Through a List&lt;string&gt; reference,
        /// the base sort runs even in subclasses that override this method.
        /// </summary>
        public new virtual void Sort() => base.Sort();

        public StringList()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
