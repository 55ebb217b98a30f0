using System;
using System.Linq;
using System.Windows.Forms;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Xunit;

namespace Tests.P3
{
    public class DatePickerTests
    {
        [Fact]
        public void MonthAndYearButtonsMoveTheSelectedDayAndTheTextFollows()
        {
            using (var picker = new DatePicker { CurrentDate = new DateTime(2024, 3, 15) })
            {
                TextBox text = picker.Controls.OfType<TextBox>().Single();

                picker.OnNextMonthClick(null, EventArgs.Empty);
                Assert.Equal(new DateTime(2024, 4, 15).ToShortDateString(), text.Text);

                picker.OnPreviousYearClick(null, EventArgs.Empty);
                Assert.Equal(new DateTime(2023, 4, 15), picker.CurrentDate);
                Assert.Equal(new DateTime(2023, 4, 15).ToShortDateString(), text.Text);
            }
        }
    }
}
