/*
 * Manages a separate status process and relays status and error texts to it over IPC. SendStatus
 * and SendError first call EnsureStatusProcess, which starts the process or, if it is still
 * running, finds its window and brings it to the front; then they post a message addressed to that
 * process id. Status types are kept in a dictionary keyed by runtime type name, but PressButton
 * and StoreStatus only ever use the default type registered by the static constructor. StoreValue
 * on a status type turns an object into display text and feeds it back into SendStatus.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Melvemex.Shared.General.IPC;

namespace RaConnect
{
    /// <summary>
    /// Beinhaltet alle Funktionen die mit dem RaConnect-Status zu tun haben.
    /// </summary>
    public static class RaConnectStatus
    {
        static RaConnectStatus()
        {
            // Do the Guard Thing
            Protection.Guard.Verify();

            // The default type's name is the key PressButton and StoreStatus look up, so it is
            // registered here before any other type can be.
            defaultTypeName = typeof(DefaultRaConnectStatusType).Name;

            statusTypes = new Dictionary<string, RaConnectStatusType>();
            statusTypes.Add(defaultTypeName, new DefaultRaConnectStatusType());

            // Hooked once per AppDomain, so the status process is told when this process ends.
            AppDomain.CurrentDomain.ProcessExit += OnProcessExit;
        }

        /// <summary>
        /// Sendet eine RaConnectStatus-Meldung
        /// </summary>
        /// <param name="a">Meldungstext</param>
        public static void SendStatus(string a)
        {
            EnsureStatusProcess();

            // The message carries the status process id as its destination, which
            // EnsureStatusProcess has just made sure refers to a live process.
            IPCSystem.Instance.PostMessage(new IPCMessage(){Operation = TextResources.Store.Get(173246), Payload = MessageSerializers.SerializeObject(a), DestinationProcess = statusProcess.Id, TimeToLive = 10});
        }

        private static void EnsureStatusProcess()
        {
            IntPtr a = IntPtr.Zero;

            if (statusProcess != null)
            {
                // Refresh drops cached process information before HasExited is read.
                statusProcess.Refresh();

                if (statusProcess.HasExited)
                {
                    statusProcess.Dispose();
                    statusProcess = null;
                }
            }

            if (statusProcess == null)
            {
                // Standard input is redirected, and the arguments pass this process's id and the
                // current language setting.
                statusProcess = System.Diagnostics.Process.Start(new ProcessStartInfo(){UseShellExecute = false, RedirectStandardInput = true, FileName = TextResources.Store.Get(173278), Arguments = string.Format(TextResources.Store.Get(173306), Process.GetCurrentProcess().Id, AppSettings.Manager.GetSettings().LanguageCurrent)});
            }
            else
            {
                // The process already existed, so its window is brought to the front instead of a
                // second process being started.
                a = FindStatusWindow();

                // A minimized window gets a ShowWindow call first, then SetForegroundWindow.
                if (Utilities.NativeMethods.IsIconic(a))
                {
                    Utilities.NativeMethods.ShowWindow(a, 9);
                }

                Utilities.NativeMethods.SetForegroundWindow(a);
            }
        }

        private static IntPtr FindStatusWindow()
        {
            IntPtr a = IntPtr.Zero;
            string b = AppSettings.Manager.GetText(1095500675);
            bool c = false;

            // FindWindowEx resumes after the last handle, so each pass checks the next top-level
            // window with the same title until its owner matches the status process.
            do
            {
                a = Utilities.NativeMethods.FindWindowEx(IntPtr.Zero, a, null, b);

                if (a != IntPtr.Zero)
                {
                    Utilities.NativeMethods.GetWindowThreadProcessId(a, out var d);
                    c = d == statusProcess.Id;
                }
                else
                {
                    // A zero handle means no more matching windows; the loop ends and IntPtr.Zero
                    // is returned.
                    c = true;
                }
            }
            while (!c);

            return a;
        }

        private static void OnProcessExit(object a, EventArgs b)
        {
            if (statusProcess != null)
            {
                // Sent only if a status process was started, with an empty payload and no
                // destination process set.
                IPCSystem.Instance.PostMessage(new IPCMessage(){Operation = TextResources.Store.Get(173348), Payload = MessageSerializers.SerializeObject(string.Empty)});
            }
        }

        /// <summary>
        /// Fügt ein Object-Typ der Liste der Objekt-Typen hinzu, die den RaConnect-Status ändern können.
        /// </summary>
        /// <param name="a">Der hinzuzufügende Objekt-Typ</param>
        public static void RegisterStatusType(RaConnectStatusType a)
        {
            Utilities.Ensure.NotNull(a);

            string b = a.GetType().Name;

            // Keyed by type name, so a second instance of an already registered type is silently
            // ignored.
            if (!statusTypes.ContainsKey(b))
            {
                statusTypes.Add(b, a);
            }
        }

        public static void PressButton(Control a)
        {
            RaConnectStatusType b = null;

            // The default entry is added by the static constructor, so the lookup finds it.
            statusTypes.TryGetValue(defaultTypeName, out b);
            b.OnButtonPressed(a);
        }

        public static void StoreStatus(Control a)
        {
            RaConnectStatusType b = null;

            statusTypes.TryGetValue(defaultTypeName, out b);
            b.StoreValue(a);
        }

        /// <summary>
        /// Sendet eine RaConnectFehler-Meldung
        /// </summary>
        /// <param name="a">Fehlercode</param>
        public static void SendError(string a)
        {
            EnsureStatusProcess();

            IPCSystem.Instance.PostMessage(new IPCMessage(){Operation = TextResources.Store.Get(173366), Payload = MessageSerializers.SerializeObject(a), DestinationProcess = statusProcess.Id, TimeToLive = 10});
        }

        private static string defaultTypeName;
        private static Dictionary<string, RaConnectStatusType> statusTypes;
        private static Process statusProcess;
    }

    /// <summary>
    /// Stellt die Basisklasse für Objekt-Typen bereit, die den RaConnect-Status ändern soll.
    /// </summary>
    public class RaConnectStatusType
    {
        protected RaConnectStatusType()
        {
            // Do the Guard thing
            Protection.Guard.Verify();
        }

        /// <summary>
        /// Speichert den Wert im RaConnect-Status ab.
        /// </summary>
        protected internal bool StoreValue(object a)
        {
            Utilities.Ensure.NotNull(a);

            // The object is reduced to text by GetDisplayValue and sent through SendStatus, which
            // may start or reactivate the status process.
            RaConnectStatus.SendStatus(GetDisplayValue(a));

            // Returns true whenever NotNull lets the argument through.
            return true;
        }

        private static string GetDisplayValue(object obj)
        {
            // Used unchanged when the object's type has no property with the looked-up name.
            string a = TextResources.Store.Get(173388);
            System.Reflection.PropertyInfo b = obj.GetType().GetProperty(TextResources.Store.Get(173400));

            if (b != null)
            {
                // Convert.ToString yields an empty string for a null property value.
                a = Convert.ToString(b.GetValue(obj, null));

                // A value equal to this resource text, ignoring case, is shown as empty.
                if (TextResources.Store.Get(20554).Equals(a, StringComparison.InvariantCultureIgnoreCase))
                {
                    a = string.Empty;
                }
            }

            return a;
        }

        /// <summary>
        /// Kommando-Methode, welches das Drücken eines Knopfes im RaConnect-Status behandelt.
        /// </summary>
        public virtual void OnButtonPressed(Control a)
        {
        }
    }
}
