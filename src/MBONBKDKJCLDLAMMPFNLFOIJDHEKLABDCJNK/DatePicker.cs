/*
 * A modal dialog for picking one date. The MonthCalendar selection holds the chosen value, and the
 * text box is an editable copy of it. Each path that changes the selection rewrites the text box
 * in short-date form, either directly or through the calendar's DateChanged handler. The static
 * ShowDatePicker builds the form, seeds it from the caller's date and shows it. It copies the
 * selection back only when the dialog closes with OK.
 */
namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing.Printing;

    public class DatePicker : MyForm {
        private Button okButton;
        private Button cancelButton;
        private Button previousYearButton;
        private Button previousMonthButton;
        private Button nextMonthButton;
        private Button nextYearButton;
        private Button todayButton;
        internal TextBox dateTextBox;
        private System.ComponentModel.IContainer components;
        private MonthCalendar monthCalendar;

        public DatePicker() {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            InitializeComponent();
            ApplyTexts();
        }
        /// <summary>
        /// Reads only SelectionStart. The setter sets both ends to the same value, so the calendar
        /// holds a one-day range, then refreshes the text box.
        /// </summary>
        public DateTime CurrentDate {
            get {
                return monthCalendar.SelectionStart;
            }
            set {
                monthCalendar.SelectionStart = value;
                monthCalendar.SelectionEnd = value;
                UpdateDateText();
            }
        }
        /// <summary>
        /// Overwrites the captions set in InitializeComponent with strings looked up by numeric
        /// key, then re-syncs the date text. It must run after InitializeComponent, because the
        /// buttons are created there.
        /// </summary>
        public void ApplyTexts() {
            okButton.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500752);
            cancelButton.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500748);
            previousYearButton.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500754);
            previousMonthButton.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500753);
            nextMonthButton.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500749);
            nextYearButton.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500750);
            todayButton.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500751);
            UpdateDateText();
        }
        private void UpdateDateText() {
            dateTextBox.Text = monthCalendar.SelectionStart.ToShortDateString();
        }
        public void OnCalendarDateChanged(object sender, EventArgs e) {
            UpdateDateText();
        }
        /// <summary>
        /// The four step handlers go through CurrentDate so the text box follows. AddMonths and
        /// AddYears clamp to the target month's last day, so one month forward from the 31st of
        /// January lands on the last day of February.
        /// </summary>
        public void OnPreviousYearClick(object sender, EventArgs e) {
            CurrentDate = CurrentDate.AddYears(-1);
        }
        public void OnPreviousMonthClick(object sender, EventArgs e) {
            CurrentDate = CurrentDate.AddMonths(-1);
        }
        public void OnNextMonthClick(object sender, EventArgs e) {
            CurrentDate = CurrentDate.AddMonths(1);
        }
        public void OnNextYearClick(object sender, EventArgs e) {
            CurrentDate = CurrentDate.AddYears(1);
        }
        /// <summary>
        /// Selects today with the time part stripped. The text box follows through
        /// OnCalendarDateChanged when the calendar raises DateChanged.
        /// </summary>
        public void OnTodayClick(object sender, EventArgs e) {
            monthCalendar.SelectionStart = DateTime.Now.Date;
            monthCalendar.SelectionEnd = DateTime.Now.Date;
        }
        public void OnOkClick(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Commits typed text. A parsable value becomes a one-day selection. Either way the text
        /// box is then rewritten from the calendar, so input such as "abc" reverts to the previous
        /// date and valid input is shown again in short-date form.
        /// </summary>
        public void OnDateTextLeave(object sender, EventArgs e) {
            DateTime parsed;
            if (DateTime.TryParse(dateTextBox.Text, out parsed)) {
                monthCalendar.SelectionStart = parsed;
                monthCalendar.SelectionEnd = parsed;
            }
            UpdateDateText();
        }
        /// <summary>
        /// Returns true and writes through date only on OK; otherwise date keeps the caller's
        /// value. A null or empty title falls back to a caption looked up by numeric key.
        /// </summary>
        public static bool ShowDatePicker(string title, ref DateTime date) {
            bool result = false;
            DatePicker picker = new DatePicker();
            if (!string.IsNullOrEmpty(title)) {
                picker.Text = title;
            } else {
                picker.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500755);
            }
            picker.CurrentDate = date;
            if (picker.ShowDialog() == DialogResult.OK) {
                // Text typed but not yet committed by a Leave event, for example when Enter
                // triggers the AcceptButton, is parsed here before the selection is read.
                picker.OnDateTextLeave(picker, EventArgs.Empty);
                date = picker.CurrentDate;
                result = true;
            }
            picker.Dispose();
            return result;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the calendar with the year and month step buttons and the text box above it,
        /// and the Today, OK and Cancel buttons below. OK and Cancel act as the form's Accept and
        /// Cancel buttons. Cancel skips validation, and the text box commits its value on Leave.
        /// </summary>
        private void InitializeComponent() {
            okButton = new Button();
            cancelButton = new Button();
            previousYearButton = new Button();
            previousMonthButton = new Button();
            nextMonthButton = new Button();
            nextYearButton = new Button();
            todayButton = new Button();
            dateTextBox = new TextBox();
            monthCalendar = new MonthCalendar();
            this.SuspendLayout();
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new System.Drawing.Point(139, 201);
            okButton.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178240);
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18322);
            cancelButton.CausesValidation = false;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(220, 201);
            cancelButton.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18216);
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18238);
            previousYearButton.Location = new System.Drawing.Point(0, 0);
            previousYearButton.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178254);
            previousYearButton.Size = new System.Drawing.Size(22, 22);
            previousYearButton.TabIndex = 4;
            previousYearButton.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178280);
            previousYearButton.Click += new System.EventHandler(OnPreviousYearClick);
            previousMonthButton.Location = new System.Drawing.Point(27, 0);
            previousMonthButton.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178288);
            previousMonthButton.Size = new System.Drawing.Size(22, 22);
            previousMonthButton.TabIndex = 5;
            previousMonthButton.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(26798);
            previousMonthButton.Click += new System.EventHandler(OnPreviousMonthClick);
            nextMonthButton.Location = new System.Drawing.Point(191, 0);
            nextMonthButton.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178316);
            nextMonthButton.Size = new System.Drawing.Size(22, 22);
            nextMonthButton.TabIndex = 7;
            nextMonthButton.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(26518);
            nextMonthButton.Click += new System.EventHandler(OnNextMonthClick);
            nextYearButton.Location = new System.Drawing.Point(218, 0);
            nextYearButton.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178344);
            nextYearButton.Size = new System.Drawing.Size(22, 22);
            nextYearButton.TabIndex = 8;
            nextYearButton.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178370);
            nextYearButton.Click += new System.EventHandler(OnNextYearClick);
            todayButton.Location = new System.Drawing.Point(58, 201);
            todayButton.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178378);
            todayButton.Size = new System.Drawing.Size(75, 23);
            todayButton.TabIndex = 3;
            todayButton.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178394);
            todayButton.Click += new System.EventHandler(OnTodayClick);
            dateTextBox.Location = new System.Drawing.Point(55, 0);
            dateTextBox.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178404);
            dateTextBox.Size = new System.Drawing.Size(131, 20);
            dateTextBox.TabIndex = 6;
            dateTextBox.Leave += new System.EventHandler(OnDateTextLeave);
            monthCalendar.FirstDayOfWeek = Day.Sunday;
            monthCalendar.Location = new System.Drawing.Point(37, 34);
            monthCalendar.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178436);
            monthCalendar.ShowWeekNumbers = true;
            monthCalendar.TabIndex = 0;
            monthCalendar.DateChanged += new DateRangeEventHandler(OnCalendarDateChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(303, 230);
            this.Controls.Add(monthCalendar);
            this.Controls.Add(okButton);
            this.Controls.Add(cancelButton);
            this.Controls.Add(previousYearButton);
            this.Controls.Add(previousMonthButton);
            this.Controls.Add(nextMonthButton);
            this.Controls.Add(nextYearButton);
            this.Controls.Add(todayButton);
            this.Controls.Add(dateTextBox);
            this.Location = new System.Drawing.Point(391, 562);
            this.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178458);
            this.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178488);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
