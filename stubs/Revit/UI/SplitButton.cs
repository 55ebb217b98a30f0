// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class SplitButton : RibbonButton
    {
        private readonly List<PushButton> items = new List<PushButton>();

        public SplitButton(string name, string text) : base(name, text) { }

        public bool IsSynchronizedWithCurrentItem { get; set; } = true;

        public PushButton AddPushButton(PushButtonData buttonData)
        {
            var button = new PushButton(buttonData);
            items.Add(button);
            return button;
        }

        public IList<PushButton> GetItems() => new List<PushButton>(items);
    }
}
