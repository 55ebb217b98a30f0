using DorriZo.Common;
using OBIELBDLPIALGBAFMAANBECIHICOMKHNAHIO;
using Xunit;

namespace Tests.P10
{
    [Collection("WinForms")]
    public class EditControlTests
    {
        public class Item
        {
            public bool Lit { get; set; }
        }

        [Fact]
        public void CheckBoxEditorShowsMixedValuesAndWritesItsValueToAll()
        {
            var items = new[] { new Item { Lit = true }, new Item { Lit = false } };
            using (var editor = new CheckBoxEditControl { EditMemberPath = "Lit" })
            {
                bool changed = false;
                editor.ValueChanged += (s, e) => changed = true;
                editor.EditedObjects = items;
                Assert.Same(KeywordValue.Instance, editor.ControlValue);

                editor.ControlValue = true;
                Assert.True(changed);
                Assert.True(editor.HasChanged);
                editor.ApplyValue();
                Assert.True(items[0].Lit && items[1].Lit);
            }
        }

        [Fact]
        public void TranslationDialogStartsFromTheLastTranslation()
        {
            using (var form = new PipelineMoving.TranslationForm())
            {
                Assert.Equal("(10000,0,0)", form.Translation);
            }
        }

        [Fact]
        public void ProgressMonitorHandsOutItsWindowAsTheUpdater()
        {
            var monitor = new PCJEIPCCDCELGMPEBIOENEHDMPGMAMHDMANI.ProgressMonitor();
            monitor.Create(System.IntPtr.Zero, out ProgressMonitoring.IProgressMonitor updater);
            bool hasAction;

            updater.AddItem("Load", Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor.EStatusType.eNone, 0, 1, false);
            updater.HasAction("Load", out hasAction);
            Assert.True(hasAction);
            Assert.IsType<Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor.MProgressMonitor>(updater);
            monitor.GKMKJPMFDMIHGFGGHBKBHIAIKDGBGPNKBDPO();
        }
    }
}
