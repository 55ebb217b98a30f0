/*
 * Runs a caller-supplied function while a busy message is on screen and returns the function's
 * value; the message is closed afterwards even when the function throws, and then the exception
 * reaches the caller.
 */
using Melvemex.Apps.PresentationFramework.Windows;
using System;

namespace Melvemex.SwitchRangeConfigurator.Client.Core
{
    public class Studio : StudioBase
    {
        public Studio()
        {
            ModuleInitializer.Initialize();
        }

        public TResult ExecuteWithProgress<TResult>(
            string message,
            Func<TResult> action)
        {
            var result = default(TResult);
            MessageBoxViewModel messageBox =
                ServiceLocator.Instance.Resolve<IMessageBoxService>(
                    StringTable.Get(
                        2206)).ShowBusyMessage(message,
                    ServiceLocator.Instance.Resolve<
                        IApplicationInfo>(
                        StringTable.Get(
                            2206)).AppGenericName, 0);
            try
            {
                UiRefresher.Refresh();
                result = action();
            }
            finally
            {
                // Setting this in finally closes the busy message on both the return path and the
                // exception path.
                messageBox.CloseSignal = true;
            }

            return result;
        }
    }
}
