/*
 * Works out once whether any method on the current call stack carries an attribute whose full type
 * name equals a fixed string from CALVARA, and caches the answer. Only the first call to
 * HasMarkedCaller walks the stack. Every later call returns the stored result, whoever the caller
 * is.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
namespace GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP
{
    public class CallerAttributeCheck
    {
        public static bool Flag;
        private static bool checkDone;
        private static bool markedCallerFound;

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool HasMarkedCaller()
        {
            // checkDone is set before the walk. A call that re-enters during the walk, for example
            // from attribute construction, returns the default false and does not start a second
            // walk.
            if (!CallerAttributeCheck.checkDone)
            {
                CallerAttributeCheck.checkDone = true;
                StackTrace stackTrace = new StackTrace();
                for (int index1 = 0; index1 < stackTrace.FrameCount; ++index1)
                {
                    // Passing true also returns inherited attributes. Each one is matched by its
                    // full type name alone, so an attribute type with that name from any assembly
                    // counts.
                    foreach (object customAttribute in stackTrace.GetFrame(index1).GetMethod().GetCustomAttributes(true))
                    {
                        Attribute attribute = customAttribute as Attribute;
                        if (attribute != null && attribute.GetType().FullName.Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7704)))
                            return CallerAttributeCheck.markedCallerFound = true;
                    }
                }
                // This is reached only when no frame matched. The cached false then stands for all
                // later calls.
                CallerAttributeCheck.markedCallerFound = false;
            }
            return CallerAttributeCheck.markedCallerFound;
        }

        public CallerAttributeCheck()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        static CallerAttributeCheck()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
