using System.Collections.Generic;
using UserControls;
using Xunit;

namespace Tests.JobTests
{
    public class SelectionControlTests
    {
        [Fact]
        public void ChoosingAnOptionTellsTheNewSelectionOncePerChange()
        {
            using (var control = new SelectionControl("Scope"))
            {
                var selected = new List<object>();
                control.AddOption("view", "Active view");
                control.AddOption("all", "Whole model");
                control.SelectionChanged += (sender, e) => selected.Add(e.Selected);

                control.SelectOption("view");
                control.SelectOption("all");
                control.SelectOption("all");

                Assert.Equal(new object[] { "view", "all" }, selected);
            }
        }
    }
}
