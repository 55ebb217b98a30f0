using System.ComponentModel;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK {
    partial class FilterControl {
        private IContainer components;
        private TableLayoutPanel tblpFilter;
    }
}
