using System.Windows.Forms;
using FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI;
using Xunit;

namespace Tests.P8
{
    [Collection("WinForms")]
    public class NaturalRowComparerTests
    {
        [Fact]
        public void RowsSortByNumbersInTextAndTheSameColumnAgainReverses()
        {
            using (var grid = new DataGridView())
            {
                grid.Columns.Add("Name", "Name");
                foreach (string name in new[] { "Box10", "Box2", "Box1" })
                {
                    grid.Rows.Add(name);
                }
                var comparer = new NaturalRowComparer { SortColumn = 0 };
                grid.Sort(comparer);
                Assert.Equal(new[] { "Box1", "Box2", "Box10" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[1].Cells[0].Value, grid.Rows[2].Cells[0].Value });

                comparer.SortColumn = 0;
                grid.Sort(comparer);
                Assert.Equal(SortOrder.Descending, comparer.OrderOfSort);
                Assert.Equal("Box10", grid.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void NumbersLongerThanAnIntSortByValue()
        {
            using (var grid = new DataGridView())
            {
                grid.Columns.Add("Id", "Id");
                foreach (string id in new[] { "Tel 31612345678901", "Tel 9", "Tel 0031612345678" })
                {
                    grid.Rows.Add(id);
                }
                grid.Sort(new NaturalRowComparer { SortColumn = 0 });
                Assert.Equal(new[] { "Tel 9", "Tel 0031612345678", "Tel 31612345678901" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[1].Cells[0].Value, grid.Rows[2].Cells[0].Value });
            }
        }
    }
}
