/*
 * Shows the update notification as a modal WPF window. Notify builds the window with its view
 * model and loads a page into its browser. ShowWindowDialog prepares the window, uses the current
 * foreground window as its owner when none is set, and keeps it in OpenWindows while it is open.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

using Melvemex.AutoUpdate.MVVM;
using KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE;

namespace UpdateClient
{
    #region ОКНО УВЕДОМЛЕНИЯ ОБ ОБНОВЛЕНИИ
    /// <summary>
    /// Показ окна уведомления об обновлении
    /// </summary>
    internal class UpdateWindowNotifier : DialogHosting.DialogHostBase, IUpdateNotifier
    {
        /// <summary>
        /// Получить активное окно
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        void IUpdateNotifier.Notify(string b, string a, Version c, Version d)
        {
            // The view model gets d's text first and c's second; a null version throws
            // NullReferenceException before the window is shown.
            UpdateViews.UpdateWindow m = new UpdateViews.UpdateWindow()
            {
                DataContext = new AutoUpdateWindowViewModel(d.ToString(), c.ToString())
                {
                    AppName = b
                }
            };

            // a must be an absolute URI string, otherwise the Uri constructor throws and no dialog
            // opens.
            m.Browser.Navigate(new Uri(a));

            ShowWindowDialog(m);
        }

        /// <summary>
        /// Получить активное окно
        /// </summary>
        /// <returns></returns>
        private static Window FindForegroundWindow()
        {
            Window ans = null;

            IntPtr a = GetForegroundWindow();

            if (a != IntPtr.Zero)
            {
                // FromHwnd yields null when the handle is not a WPF window of this process, such
                // as a native window, so the dialog is then left without an owner.
                HwndSource myHwndSource = HwndSource.FromHwnd(a);

                ans = myHwndSource?.RootVisual as Window;
            }

            return ans;
        }

        /// <summary>
        /// Отобразить окно и обновиться, если пользователь согласен
        /// </summary>
        /// <param name="a">Окно</param>
        private void ShowWindowDialog(Window a)
        {
            PrepareWindow(a);

            if (a.Owner == null)
            {
                a.Owner = FindForegroundWindow();
            }

            try
            {
                OpenWindows.Add(a);

                a.ShowDialog();
            }
            catch (TargetInvocationException e)
            {
                //Пробрасываем внутреннее исключение, если оно есть
                if (e.InnerException != null)
                {
                    throw e.InnerException;
                }
            }
            finally
            {
                // The window is closed and removed whether ShowDialog returned or threw, so
                // OpenWindows never keeps a finished dialog.
                a.Close();

                OpenWindows.Remove(a);
            }
        }
    }
    #endregion
}
