using System;
using Autodesk.Revit.ApplicationServices;

namespace Melvemex.SharedUtilities
{
    /// <summary>
    /// The Revit session the add-in runs in, and the name its windows show.
    /// </summary>
    public static class RevitHost
    {
        public static Application Application { get; private set; }

        public static IntPtr MainWindow { get; private set; }

        public static string ApplicationName { get; set; }

        public static void Initialize(Application application, IntPtr mainWindow)
        {
            Application = application;
            MainWindow = mainWindow;
        }
    }
}
