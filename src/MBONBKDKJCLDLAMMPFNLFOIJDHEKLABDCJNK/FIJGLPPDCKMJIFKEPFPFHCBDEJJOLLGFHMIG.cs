using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Base form of the add-in's dialogs.
    /// </summary>
    public class FIJGLPPDCKMJIFKEPFPFHCBDEJJOLLGFHMIG : Form
    {
    }
}
