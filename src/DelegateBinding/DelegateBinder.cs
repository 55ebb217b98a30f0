/*
 * Fills static delegate fields of a type located by metadata token. Each field is bound to a
 * method whose token is derived from the field's own token.
 */
using System;
using Autodesk.Revit.DB.Electrical;
using System.Reflection.Emit;
using System.Reflection;

namespace DelegateBinding
{
    internal class DelegateBinder
    {
        internal delegate void ObjectAction(object o);
        /// <summary>
        /// This is set once, by the static constructor, to this assembly's manifest module. Every
        /// token lookup in BindDelegates resolves against it.
        /// </summary>
        internal static Module OwnModule ;
        
        static DelegateBinder()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            OwnModule = typeof(DelegateBinder).Assembly.ManifestModule;
        }

        public DelegateBinder()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        internal static void BindDelegates(int typemdt)
        {
            // Adding 0x02000000, the TypeDef table tag, turns typemdt 5 into token 0x02000005.
            var delType = OwnModule.ResolveType(0x02000000 + typemdt);
            foreach (var field in delType.GetFields())
            {
                // A field token of 0x04000007 plus 0x06000000 gives 0x0A000007, which is MemberRef
                // row 7.
                var method = (MethodInfo)OwnModule.ResolveMethod(field.MetadataToken + 0x06000000);
            field.SetValue(null, Delegate.CreateDelegate(delType, method));
            }
        }
    }
}
