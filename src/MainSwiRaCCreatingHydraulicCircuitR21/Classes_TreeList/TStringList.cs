using System;
using System.Collections.Generic;

namespace MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList
{
    /// <summary>
    /// A list of strings filled from delimited text; spaces separate items as the delimiter does,
    /// and empty items are dropped.
    /// </summary>
    public class TStringList
    {
        private List<string> items = new List<string>();

        public char Delimiter { get; set; } = ',';

        public string DelimitedText
        {
            get { return string.Join(Delimiter.ToString(), items); }
            set { items = new List<string>((value ?? string.Empty).Split(new[] { Delimiter, ' ' }, StringSplitOptions.RemoveEmptyEntries)); }
        }

        public int Count { get { return items.Count; } }

        public string this[int index] { get { return items[index]; } }
    }
}
