/*
 * Adds keyboard search and navigation to a DevExpress ComboBoxEdit. The base handler calls Search
 * with the typed text and calls the Move methods for navigation keys. Each override acts only when
 * the attached editor is a ComboBoxEdit and otherwise returns without effect. Search selects an
 * item whose text starts with the search text, and the Move methods step or page SelectedIndex
 * while keeping it inside the item range.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    public class ComboBoxEditAutoSearchHelper : SwiRaC.AutoSearchHandler
    {
        public ComboBoxEditAutoSearchHelper(PopupBaseAutoSearchEdit popupEdit) : base(popupEdit)
        {
        }

        protected override void Search(
      string searchText,
      bool ignoreCase)
        {
            // The cast yields null for any other popup editor, and every method here then returns
            // without touching the selection.
            var comboBoxEdit = editor as ComboBoxEdit;
            if (comboBoxEdit == null)
                return;
            // In Standard style the editor text is used as the search text; in other styles the
            // typed text is added to the base helper's search text, and that is searched.
            if (comboBoxEdit.Properties.TextEditStyle == TextEditStyles.Standard)
                searchText = editor.Text;
            else
            {
                AppendSearchText(searchText);
                searchText = this.searchText;
            }
            // -1 means no match yet; a non-matching item later in the list never resets it once a
            // match has been found.
            var num = -1;
            foreach (var obj in (System.Collections.CollectionBase)comboBoxEdit.Properties.Items)
            {
                if (obj != null)
                {
                    // Comparison uses the invariant culture, so results do not depend on the
                    // user's locale; an empty search text matches every item.
                    if (obj.ToString().StartsWith(searchText, ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture))
                        num = comboBoxEdit.Properties.Items.IndexOf(obj);
                    // Stops at the first match that is not already selected, so the current
                    // selection is passed over in favour of the next match. Example: items Apple,
                    // Apricot, Banana with Apple selected and text "Ap": Apple gives 0, equal to
                    // the selection, so the loop goes on; Apricot gives 1 and stops it.
                    if (num >= 0 && comboBoxEdit.SelectedIndex != num)
                        break;
                }
            }
            // Nothing matched, so the selection stays as it was.
            if (num < 0)
                return;
            comboBoxEdit.SelectedIndex = num;
        }

        /// <summary>
        /// Selects the next one.
        /// </summary>
        protected override void MoveNext()
        {
            var comboBoxEdit = editor as ComboBoxEdit;
            if (comboBoxEdit == null)
                return;
            // Stops at the last item; from -1 (nothing selected) it moves to 0.
            if (comboBoxEdit.SelectedIndex < comboBoxEdit.Properties.Items.Count - 1)
                ++comboBoxEdit.SelectedIndex;
        }

        /// <summary>
        /// Moves the selection one page down.
        /// </summary>
        protected override void MovePageDown()
        {
            var comboBoxEdit = editor as ComboBoxEdit;
            if (comboBoxEdit == null)
                return;
            // Clamps to the last index: with SelectedIndex 3, DropDownRows 7 and 8 items, min(10,
            // 7) selects 7.
            comboBoxEdit.SelectedIndex = Math.Min(comboBoxEdit.SelectedIndex + comboBoxEdit.Properties.DropDownRows, comboBoxEdit.Properties.Items.Count - 1);
        }

        /// <summary>
        /// Moves the selection one page up.
        /// </summary>
        protected override void MovePageUp()
        {
            var comboBoxEdit = editor as ComboBoxEdit;
            if (comboBoxEdit == null)
                return;
            // Clamps to the first index: with SelectedIndex 5 and DropDownRows 7, max(-2, 0)
            // selects 0.
            comboBoxEdit.SelectedIndex = Math.Max(comboBoxEdit.SelectedIndex - comboBoxEdit.Properties.DropDownRows, 0);
        }

        /// <summary>
        /// Selects the previous one.
        /// </summary>
        protected override void MovePrevious()
        {
            var comboBoxEdit = editor as ComboBoxEdit;
            if (comboBoxEdit == null)
                return;
            // Stops at the first item, so this never moves the selection to -1.
            if (comboBoxEdit.SelectedIndex > 0)
                --comboBoxEdit.SelectedIndex;
        }
    }
}
