using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Hook that MyForm calls for each form it sets up at run time. Nothing in the sources says what
    /// it attaches to the form, so it attaches nothing.
    /// </summary>
    public static class JJDCFJEGMJGDIBNHFBBMMGPAIOMFACGMEFHJ
    {
        public static void HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(Form form)
        {
        }
    }
}
