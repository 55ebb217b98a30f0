using System.Windows.Forms;

namespace UserInterface
{
    /// <summary>
    /// Shows help for the controls registered with it: the help file's topic named like the
    /// control (HelpNamespace is the help file or address).
    /// </summary>
    public abstract class HelpHandlerBase
    {
        public string HelpNamespace { get; set; }

        public abstract void Register(Control control);

        /// <summary>
        /// False when no help file is set or the sender is no control.
        /// </summary>
        protected virtual bool ShowHelp(object sender)
        {
            Control control = sender as Control;
            if (control == null || string.IsNullOrEmpty(HelpNamespace))
            {
                return false;
            }
            Help.ShowHelp(control, HelpNamespace, HelpNavigator.KeywordIndex, control.Name);
            return true;
        }
    }
}
