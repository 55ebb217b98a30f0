namespace TreeListFiltering
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The drop-down list of a column's filter entries. It closes when an entry is clicked (that
    /// entry is then the selected one) or when it loses the focus (nothing selected).
    /// </summary>
    public class FilterPopupForm : Form
    {
        private const int MaxHeight = 300;

        public FilterPopupForm(FilterableTreeList ownerTreeList)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Owner = ownerTreeList.FindForm();
            FilterItemsListBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            FilterItemsListBox.Click += (sender, e) =>
            {
                SelectedFilterItem = FilterItemsListBox.SelectedItem;
                Close();
            };
            Controls.Add(FilterItemsListBox);
            Deactivate += (sender, e) => Close();
        }

        public ListBox FilterItemsListBox { get; }

        public object SelectedFilterItem { get; private set; }

        /// <summary>
        /// Just below the given area, as wide as it (at least 150 pixels) and as high as the
        /// entries need; above the area when there is no room below it on the screen.
        /// </summary>
        public Rectangle CalculateBounds(Rectangle bounds)
        {
            int height = Math.Min(FilterItemsListBox.ItemHeight * (FilterItemsListBox.Items.Count + 1), MaxHeight);
            Rectangle result = new Rectangle(bounds.Left, bounds.Bottom, Math.Max(bounds.Width, 150), height);
            if (result.Bottom > Screen.FromRectangle(bounds).WorkingArea.Bottom)
            {
                result.Y = bounds.Top - height;
            }
            return result;
        }
    }
}
