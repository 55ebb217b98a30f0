using System.Collections.Generic;
using System.Drawing;
using Melvemex.Shared.General.UserinterfaceLayer;
using Xunit;

namespace Tests.P2
{
    public class BreadcrumbBarTests
    {
        private sealed class Provider : ICMGRCBreadcrumbProvider
        {
            public string BreadcrumbText { get; set; }
            public Image BreadcrumbImage { get; set; }
        }

        [Fact]
        public void BarLaysOutOneItemPerBreadcrumbAndPassesClicksOn()
        {
            var bar = new BreadcrumbBar();
            var first = new Breadcrumb(new Provider { BreadcrumbText = "Project" });
            var second = new Breadcrumb(new Provider { BreadcrumbText = "Level 1", BreadcrumbImage = new Bitmap(16, 16) });
            bar.Breadcrumbs = new List<Breadcrumb> { first, second };

            Assert.Equal(2, bar.Controls.Count);
            var item1 = (BreadcrumbItem)bar.Controls[0];
            var item2 = (BreadcrumbItem)bar.Controls[1];
            Assert.Equal("Project", item1.Text);
            Assert.True(item2.Left > item1.Left + 2);

            Breadcrumb clicked = null;
            object clickSender = null;
            bar.Breadcrumb_Click += (s, e) => { clickSender = s; clicked = e.Breadcrumb; };
            typeof(BreadcrumbItem).GetMethod("lblTitle_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(item2, new object[] { null, System.EventArgs.Empty });
            Assert.Same(second, clicked);
            Assert.Same(item2, clickSender);
        }

        [Fact]
        public void ItemWithoutImageMovesTitleToLogoPosition()
        {
            var item = new BreadcrumbItem(new Breadcrumb(new Provider { BreadcrumbText = "A" }));
            var withImage = new BreadcrumbItem(new Breadcrumb(new Provider { BreadcrumbText = "A", BreadcrumbImage = new Bitmap(16, 16) }));
            Assert.True(withImage.Width - item.Width == 18);
        }
    }
}
