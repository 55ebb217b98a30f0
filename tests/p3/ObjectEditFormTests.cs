using System.Windows.Forms;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Melvemex.Shared.General.BusinessLayer.ObjectManager;
using Melvemex.Shared.General.TransferLayer;
using Xunit;

namespace Tests.P3
{
    public class ObjectEditFormTests
    {
        private class EditForm : ObjectEditForm
        {
            public IBLObjectManager Manager = new BLObjectManager();

            protected override IBLObjectManager CreateObjectManager()
            {
                return Manager;
            }

            public DialogResult PressOk()
            {
                Show();
                ((Button)AcceptButton).PerformClick();
                return DialogResult;
            }
        }

        [Fact]
        public void OkInsertsANewRecordThenUpdatesIt()
        {
            using (var form = new EditForm())
            {
                Assert.Equal(DialogResult.OK, form.PressOk());
                Assert.Equal(1, form.Id);
                Assert.Equal(1, form.Version);

                Assert.Equal(DialogResult.OK, form.PressOk());
                Assert.Equal(1, form.Id);
                Assert.Equal(2, form.Version);
            }
        }

        [Fact]
        public void UpdateOfARecordTheManagerDoesNotHoldKeepsTheDialogOpen()
        {
            using (var form = new EditForm())
            {
                form.LoadFromDTO(new DTO { Id = 5, Version = 3 });
                Assert.Equal(DialogResult.None, form.PressOk());
                Assert.Equal(3, form.Version);
            }
        }
    }
}
