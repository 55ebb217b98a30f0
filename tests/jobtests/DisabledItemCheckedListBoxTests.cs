using System.Windows.Forms;
using RevitExtension.Controls;
using Xunit;

namespace Tests.JobTests
{
    public class DisabledItemCheckedListBoxTests
    {
        [Fact]
        public void ADisabledItemKeepsItsCheckWhileTheListShows()
        {
            using (var form = new Form())
            {
                var list = new DisabledItemCheckedListBox();
                var disabled = new CheckedListBoxItem { Enabled = false };
                list.Items.Add(new CheckedListBoxItem());
                list.Items.Add(disabled);
                form.Controls.Add(list);
                form.Show();

                list.SetItemChecked(0, true);
                list.SetItemChecked(1, true);

                Assert.True(list.GetItemChecked(0));
                Assert.False(list.GetItemChecked(1));
            }
        }
    }
}
