/*
 * Holds a list of filter items with an IsAnd flag that starts true, tracks edits across the whole
 * set and copies it deeply through each item's Clone.
 */
using Melvemex.Shared.General.UserinterfaceLayer.General;
using System;
using System.Collections.Generic;

namespace GeneralUi
{
    public class GeneralFilterItems
    {
        private List<GeneralFilterItem> items;
        public List<GeneralFilterItem> Items { get { return items; } }

        private bool changed;
        /// <summary>
        /// Reads true if the set's own flag or any item's flag is set; assigning pushes the value
        /// to every item, so Changed = false clears all of them.
        /// </summary>
        public bool Changed { get { bool a = changed; if (!a) { for (int i = 0; i < items.Count; i++) { if (items[i].Changed) { a = true; break; } } } return a; } set { changed = value; for (int i = 0; i <= items.Count - 1; i++) { items[i].Changed = changed; } } }

        private bool isAnd;
        public bool IsAnd { get { return isAnd; } set { isAnd = value; } }

        /// <summary>
        /// Each item is copied through its own Clone.
        /// </summary>
        public GeneralFilterItems Clone()
        {
            // The copy's own flag starts false, but it can still read Changed as true from its
            // cloned items.
            GeneralFilterItems a = new GeneralFilterItems();
            a.IsAnd = isAnd;
            for (int i = 0; i < Items.Count; i++)
            {
                a.Items.Add(Items[i].Clone());
            }
            return a;
        }

        public GeneralFilterItems()
        {
            ModuleGuard.Current.Initialize();
            items = new List<GeneralFilterItem>();
            isAnd = true;
        }
    }

    [Obsolete("use GeneralFilterItems instead")]
    public class LegacyFilterItems : GeneralFilterItems
    {
        public LegacyFilterItems()
        {
            ModuleGuard.Current.Initialize();
        }
    }
}
