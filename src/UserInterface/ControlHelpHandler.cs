/*
 * Keeps a list of controls registered for help and wires each one's HelpRequested event to the
 * base class's ShowHelp, and its Disposed event to a cleanup that removes and unsubscribes it.
 * Registering a control already in the list does nothing, so each handler is attached only once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace UserInterface
{
    public class ControlHelpHandler : HelpHandlerBase
    {
        private List<Control> helpControls;

        public ControlHelpHandler()
        {
            helpControls = new List<Control>();
        }

        public override void Register(Control control)
        {
            Common.Guard.ArgumentNotNull(control);
            if (!helpControls.Contains(control))
            {
                helpControls.Add(control);
                control.Disposed += Control_Disposed;
                control.HelpRequested += Control_HelpRequested;
            }
        }

        private void Control_HelpRequested(object sender, HelpEventArgs e)
        {
            // ShowHelp's result becomes Handled, so when it returns false WinForms keeps
            // processing the help request as unhandled.
            e.Handled =  ShowHelp(sender);
        }

        private void Control_Disposed(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                helpControls.Remove(control);
                control.Disposed -= Control_Disposed;
                control.HelpRequested -= Control_HelpRequested;
            }
        }
    }
}
