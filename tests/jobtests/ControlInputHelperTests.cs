using System;
using System.Windows.Forms;
using DorriZo.Forms;
using Xunit;

namespace Tests.JobTests
{
    public class ControlInputHelperTests
    {
        [Fact]
        public void ABadNumberBringsItsTabForwardAndAGoodOneTellsWhetherItChanged()
        {
            using (var tabs = new TabControl())
            {
                var box = new TextBox { Text = "abc" };
                tabs.TabPages.Add(new TabPage());
                tabs.TabPages.Add(new TabPage());
                tabs.TabPages[1].Controls.Add(box);
                int value = 12;

                Assert.ThrowsAny<Exception>(() => ControlInputHelper.GetInt(box, ref value));
                Assert.Same(tabs.TabPages[1], tabs.SelectedTab);

                box.Text = "12";
                Assert.False(ControlInputHelper.GetInt(box, ref value));
                box.Text = "7";
                Assert.True(ControlInputHelper.GetInt(box, ref value));
                Assert.Equal(7, value);
            }
        }
    }
}
