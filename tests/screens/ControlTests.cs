using System;
using System.Windows.Forms;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using RevitExtension.Controls;
using UserInterface;
using Xunit;

namespace Tests.Screens
{
    public class ControlTests
    {
        [Fact]
        public void SplitButtonRunsTheDefaultMenuItemWhenNobodyListens()
        {
            using (var button = new SplitButtonEx())
            {
                int clicks = 0;
                button.DropDownMenu.Items.Add("first");
                button.DropDownMenu.Items.Add("second", null, (s, e) => clicks++);
                button.DefaultMenuItemIndex = 1;
                button.ActionButton.PerformClick();
                Assert.Equal(1, clicks);

                int actions = 0;
                button.ActionClicked += (s, e) => actions++;
                button.ActionButton.PerformClick();
                Assert.Equal(1, clicks);
                Assert.Equal(1, actions);
            }
        }

        private class HelpCounter : ControlHelpHandler
        {
            public int Shown;

            protected override bool ShowHelp(object sender)
            {
                Shown++;
                return true;
            }
        }

        private class HelpControl : Control
        {
            public void AskForHelp() => OnHelpRequested(new HelpEventArgs(System.Drawing.Point.Empty));
        }

        [Fact]
        public void HelpHandlerHooksAControlOnceAndLetsGoOfItWhenDisposed()
        {
            var handler = new HelpCounter();
            var control = new HelpControl();
            handler.Register(control);
            handler.Register(control);
            control.AskForHelp();
            Assert.Equal(1, handler.Shown);

            control.Dispose();
            control.AskForHelp();
            Assert.Equal(1, handler.Shown);
        }

        [Fact]
        public void SearchWatermarkFollowsTheProvider()
        {
            using (var search = new SearchControl())
            {
                search.SearchProvider = ESearchProvider.Bimme;
                Assert.Equal("1095500807", search.Watermark);
            }
        }
    }
}
