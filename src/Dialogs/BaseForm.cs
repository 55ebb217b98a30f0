using System.Windows.Forms;

namespace Dialogs
{
    /// <summary>
    /// Base of the add-in's dialog forms.
    /// </summary>
    public class BaseForm : Form
    {
    }
}
