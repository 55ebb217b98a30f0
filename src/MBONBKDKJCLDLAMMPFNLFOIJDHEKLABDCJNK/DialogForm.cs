using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Base form of the add-in's dialogs, with MyForm's standard look.
    /// </summary>
    public class DialogForm : MyForm
    {
    }
}
