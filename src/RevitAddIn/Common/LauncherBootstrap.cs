/*
 * The Boolean argument is marshalled as a single byte (U1), and the method body only reads
 * LauncherController.Current.
 */
using System;
using Autodesk.Revit.Attributes;

namespace RevitAddIn.Common
{
    public class LauncherBootstrap
    {
        public static void EnsureLauncherController([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean tmpResetLauncherControllerBug)
        {
            System.Object run = LauncherController.Current;
        }

        public LauncherBootstrap()
        {
            RuntimeGuard.Instance.Verify();
        }
    }
}
