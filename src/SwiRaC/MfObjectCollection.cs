/*
 * String-keyed dictionary of MfObject whose constructor calls AssemblyGuard.Instance.Verify.
 */
using System.Collections.Generic;

namespace SwiRaC
{
    internal class MfObjectCollection : Dictionary<string, MfObject>
    {
        public MfObjectCollection()
        {
            AssemblyGuard.Instance.Verify();
        }
    }
}
