using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DorriZo_Interface.UiUtility;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Melvemex.Shared.General.BusinessLayer.ObjectManager;
using Melvemex.Shared.General.TransferLayer;
using Xunit;

namespace Tests.P3
{
    public class ObjectListDialogTests
    {
        public class Row : VirtualTreeItem
        {
            public Row(DTO dto) : base(dto)
            {
            }

            public override string Name
            {
                get { return DTO.Id.ToString(); }
                set { }
            }

            protected override void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
            {
            }

            protected override void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
            {
                info.CellData = Name;
            }
        }

        private class EditForm : ObjectEditForm
        {
            private readonly IBLObjectManager manager;

            public EditForm(IBLObjectManager manager)
            {
                this.manager = manager;
            }

            protected override IBLObjectManager CreateObjectManager() => manager;
        }

        private class ListForm : ObjectListForm
        {
            public readonly BLObjectManager Manager = new BLObjectManager();

            public override DTOCollection GetObjects() => new DTOCollection();

            protected override Type GetObjectType() => typeof(Row);

            public override IBLObjectManager BLObjectManager => Manager;

            public override ObjectEditForm GetFrmObjectProperties() => new EditForm(Manager);

            public void Delete() => actEraseAllExecute(this, EventArgs.Empty);
        }

        /// <summary>Answers the next modal window: OK on the edit dialog, Yes on a message box.</summary>
        private static void AnswerNextDialog()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                if (dialog is ObjectEditForm)
                {
                    ((Button)dialog.AcceptButton).PerformClick();
                }
                else
                {
                    dialog.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
        }

        [Fact]
        public void InsertedRecordIsListedAndDeletedThroughTheManager()
        {
            using (var list = new ListForm())
            {
                list.Show();
                AnswerNextDialog();
                list.cmdInsert_Click(list, EventArgs.Empty);

                Assert.Equal(1, list.tlObjects.Nodes.Count);
                DTO stored = list.GetDTOFromNode(list.tlObjects.Nodes[0]);
                Assert.Equal(1, stored.Id);

                list.tlObjects.Selection.Set(list.tlObjects.Nodes[0]);
                AnswerNextDialog();
                list.Delete();

                Assert.Equal(0, list.tlObjects.Nodes.Count);
                Assert.Throws<KeyNotFoundException>(() => list.Manager.Update(stored));
            }
        }
    }
}
