/*
 * Lets a checked list box show items that are greyed out and cannot be checked. For each item it
 * looks up the item at its index. When that item is a CheckedListBoxItem whose Enabled is false,
 * drawing swaps the text color to gray and any check change is undone before the base class raises
 * ItemCheck.
 */
namespace RevitExtension.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(DisabledItemCheckedListBox))]
    [DesignerCategory("Code")]
    public class DisabledItemCheckedListBox : CheckedListBox
    {
        public DisabledItemCheckedListBox()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            DrawItemEventArgs args = e;
            // The range check keeps an index outside Items, such as -1, from reaching the lookup.
            // Such calls, and items that are not CheckedListBoxItem, draw with the original
            // arguments.
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object obj = Items[e.Index];
                if (obj is CheckedListBoxItem && !(obj as CheckedListBoxItem).Enabled)
                {
                    args = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State, Color.Gray, e.BackColor);
                }
            }
            base.OnDrawItem(args);
        }

        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            if (Visible && e.Index >= 0 && e.Index < Items.Count)
            {
                object obj = Items[e.Index];
                if (obj is CheckedListBoxItem && !(obj as CheckedListBoxItem).Enabled)
                {
                    // Setting NewValue back to CurrentValue before the base call means ItemCheck
                    // subscribers and the stored check state see no change. This only happens
                    // while the control is Visible, so items can still be checked in code while it
                    // is hidden.
                    e.NewValue = e.CurrentValue;
                }
            }
            base.OnItemCheck(e);
        }
    }

    public class CheckedListBoxItem
    {
        private bool enabled;

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public CheckedListBoxItem()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            enabled = true;
        }
    }
}
