using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Base form of the add-in's dialogs: MyForm under its obfuscated name.
    /// </summary>
    public class FIJGLPPDCKMJIFKEPFPFHCBDEJJOLLGFHMIG : MyForm
    {
    }
}
