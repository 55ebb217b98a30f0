using System.Windows.Forms;
using MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList;

namespace DorriZo_Interface.UiUtility
{
    /// <summary>
    /// Lets the user choose which columns of a tree list are shown, in their layout order; required
    /// columns stay shown.
    /// </summary>
    public class ColumnLayoutForm : Form
    {
        private readonly CheckedListBox columnList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public ColumnLayoutForm()
        {
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            okButton.Click += (sender, e) => ApplyLayout();
            Controls.Add(columnList);
            Controls.Add(okButton);
            AcceptButton = okButton;
        }

        public void SetLayout(TreeListColumnLayout layout)
        {
            columnList.Items.Clear();
            foreach (TreeListColumnHeader header in layout.GetSortedColumnHeaders())
            {
                columnList.Items.Add(new ColumnHeaderListItem(header), header.GetColumn().Visible);
            }
        }

        private void ApplyLayout()
        {
            for (int i = 0; i < columnList.Items.Count; i++)
            {
                ColumnHeaderListItem item = (ColumnHeaderListItem)columnList.Items[i];
                if (item.Enabled)
                {
                    item.ColumnHeader.SetVisible(columnList.GetItemChecked(i));
                }
            }
        }
    }
}
