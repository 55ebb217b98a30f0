using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DorriZo_Interface.UiUtility;
using MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList;
using Xunit;

namespace Tests.Screens
{
    [Collection("WinForms")]
    public class ColumnLayoutTests
    {
        [Fact]
        public void SavedLayoutHidesColumnsAgainButKeepsRequiredOnesShown()
        {
            using (var tree = new TreeList())
            {
                var layout = new TreeListColumnLayout(tree.Columns);
                TreeListColumn[] columns = new TreeListColumn[3];
                string[] ids = { "a", "b", "c" };
                for (int i = 0; i < 3; i++)
                {
                    columns[i] = tree.Columns.Add();
                    columns[i].Visible = true;
                    var header = new TreeListColumnHeader();
                    header.SetValues(ids[i], true, i, 50);
                    header.Initialize(columns[i], 0, string.Empty, ids[i], i == 0);
                    layout.AddColumnHeader(header);
                }
                columns[0].Visible = false;
                columns[1].Visible = false;
                string saved = layout.SaveLayout();

                columns[1].Visible = true;
                layout.LoadLayout(saved);

                Assert.True(columns[0].Visible);
                Assert.False(columns[1].Visible);
                Assert.True(columns[2].Visible);
                Assert.Equal(1, layout.GetColumnIndex("b"));
            }
        }
    }
}
