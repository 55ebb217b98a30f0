/*
 * Shows a progress window for long-running work: a description, a grid of named actions with
 * status icons, a status label and a progress bar. Callers register each action with AddItem,
 * which adds a grid row and stores a context keyed by the action name. SetItemStatus and Start
 * then look up that context by name to update the row's icon and reset the bar. Progress calls
 * pump window messages through UpdateEventQueue at most about every 500 ms, so the window can
 * repaint and take input between the caller's calls. Cancellation comes from ESC or a confirmed
 * close; throwing cancel checks then raise EDaltavoException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Melvemex.Shared.General.Exceptions;
using Melvemex.Shared.General.Localization;
using Melvemex.Shared.General.UserinterfaceLayer.Resources;
using ProgressMonitoring;

namespace Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor
{
    public partial class MProgressMonitor : Form, IProgressMonitor
    {
        /// <summary>
        /// Keyed by action name. AddItem uses Add, so a duplicate name throws, and SetItemStatus
        /// and Start throw for names that were never added.
        /// </summary>
        private readonly Dictionary<string, MActionMonitorContext> m_dictActionMonitorContext;
        /// <summary>
        /// The three initial sizes are read after InitializeComponent and serve as baselines, so
        /// ResizeSize adds only the growth of the grid and the description box to the window
        /// height.
        /// </summary>
        private readonly int m_iDataGridRowsInitialHeight;
        private readonly int m_iTextBoxDescriptionInitialHeight;
        private readonly int m_iInitialHeight;
        /// <summary>
        /// Prefixed to every action name in column 0, so the width measured in
        /// GetMinimumListViewWidth includes these spaces.
        /// </summary>
        private readonly string m_strEmptyRowItemPlaceholder;
        private readonly long m_lMessageProcessingIntervalMs;
        /// <summary>
        /// Written by SetProgressLabel and by the ESC handler. Start builds its label from it, and
        /// GetMinimumListViewWidth measures it.
        /// </summary>
        private string m_strLastActionName;
        /// <summary>
        /// Not running until the first UpdateEventQueue call starts it.
        /// </summary>
        private Stopwatch m_stopwatchMessagePump;
        /// <summary>
        /// Set by ESC, by answering Yes on close, and by FormClosed. Once set, any check with
        /// bThrow true throws.
        /// </summary>
        private bool m_bCanceled;
        /// <summary>
        /// Only Disperse sets this, and it lets FormClosing close the window without asking.
        /// </summary>
        private bool m_bAllOperationsSucceeded;
        private readonly IWin32Window m_winApplicationToParent;

        /// <summary>
        /// Raised only by Notify, and only after its cancel check has passed.
        /// </summary>
        public event EventHandler OnDoEvents;

        /// <summary>
        /// The size fields must be read after InitializeComponent, because that is where the
        /// controls and their designer sizes are created.
        /// </summary>
        public MProgressMonitor(IntPtr hWindowHandle)
        {
            this.m_dictActionMonitorContext = new Dictionary<string, MActionMonitorContext>();
            this.m_strEmptyRowItemPlaceholder = "  ";
            this.m_stopwatchMessagePump = new Stopwatch();
            this.m_lMessageProcessingIntervalMs = 500;

            this.m_winApplicationToParent = new WindowHandleWrapper(hWindowHandle);

            InitializeComponent();

            this.m_iInitialHeight = this.Size.Height;
            this.m_iDataGridRowsInitialHeight = this.dataGridViewItems.Size.Height;
            this.m_iTextBoxDescriptionInitialHeight = this.textBoxDescription.Size.Height;
        }

        public void ShowUtilityWindow()
        {
            Show(this.m_winApplicationToParent);
        }

        /// <summary>
        /// The flag must be set before Close, otherwise FormClosing cancels the close and shows the
        /// Yes/No question. FormClosed still sets m_bCanceled afterwards.
        /// </summary>
        public void Disperse()
        {
            this.m_bAllOperationsSucceeded = true;
            Close();
        }

        /// <summary>
        /// Scales the box's current height by its line count: 14 px with 3 lines gives 42 px. The
        /// window itself grows only at the next ResizeSize, which AddItem calls.
        /// </summary>
        public void SetDescription(string title, string description)
        {
            Text = title;
            textBoxDescription.Text = description;

            Size size = this.textBoxDescription.Size;
            size.Height *= this.textBoxDescription.Lines.Length;
            this.textBoxDescription.Size = size;
        }

        /// <summary>
        /// With bThrow false the cancel check only pumps messages. The stored text becomes the
        /// prefix of Start's label.
        /// </summary>
        public void SetProgressLabel(string message, bool bThrow = false)
        {
            CheckCanceled(bThrow);
            labelProgressStatus.Text = message;
            this.m_strLastActionName = message;
        }

        public void SetColumnNames(string itemColumnName, string StatusColumnName)
        {
            dataGridViewItems.Columns[0].HeaderText = itemColumnName;
            dataGridViewItems.Columns[1].HeaderText = StatusColumnName;
        }
        /// <summary>
        /// The row index is kept in the context so later status changes can find the row. Each
        /// added row grows the window through ResizeSize.
        /// </summary>
        public void AddItem(string actionName, EStatusType status, int iStep, int iLimit, bool bBeCanceled)
        {
            int rowIndex = dataGridViewItems.Rows.Add(this.m_strEmptyRowItemPlaceholder + actionName, ConvertStatusToImage(status));
            m_dictActionMonitorContext.Add(actionName, new MActionMonitorContext(status, iStep, iLimit, rowIndex, bBeCanceled));

            ResizeSize();
        }

        /// <summary>
        /// The close button is shown only for actions added as cancelable. eInProgress goes through
        /// Start, which resets the bar to 0..Limit. eSucceed fills the bar and calls DoEvents
        /// directly, without the 500 ms throttle, so the full bar is painted.
        /// </summary>
        public void SetItemStatus(string actionName, EStatusType status, bool bUpdateProgressStatusLabel)
        {
            MActionMonitorContext actionMonitorContext = m_dictActionMonitorContext[actionName];

            this.ControlBox = actionMonitorContext.CanBeCanceled;

            dataGridViewItems.Rows[actionMonitorContext.RowIndex].Cells[1].Value = ConvertStatusToImage(status);

            if (EStatusType.eInProgress == status)
            {
                Start(actionName, actionMonitorContext.Limit, bUpdateProgressStatusLabel);
            }

            if (EStatusType.eSucceed == status && progressBarProgress.Value < progressBarProgress.Maximum)
            {
                progressBarProgress.Value = progressBarProgress.Maximum;
                Application.DoEvents();
            }
        }

        public void SetMarqueeProgressStyle()
        {
            progressBarProgress.Style = ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// In Marquee style, PerformStep, PerformStepBack, Increment and Decrement leave the bar's
        /// value alone.
        /// </summary>
        public void IsMarqueeProgressStyle(out bool bIsMarqueeProgressStyle)
        {
            bIsMarqueeProgressStyle = progressBarProgress.Style == ProgressBarStyle.Marquee;
        }

        public void SetBlocksProgressStyle()
        {
            progressBarProgress.Style = ProgressBarStyle.Blocks;
        }

        public void IsBlocksProgressStyle(out bool bIsBlocksProgressStyle)
        {
            bIsBlocksProgressStyle = progressBarProgress.Style == ProgressBarStyle.Blocks;
        }

        public void HasAction(string strActionName, out bool bHasAction)
        {
            bHasAction = m_dictActionMonitorContext.ContainsKey(strActionName);
        }

        /// <summary>
        /// For example, a last label of "Processing" and the action "Wall" give "Processing wall".
        /// The bar is always reset with step 1, whatever Step the context holds.
        /// </summary>
        public void Start(string actionName, int iLimit, bool bUpdateProgressStatusLabel)
        {
            MActionMonitorContext actionMonitorContext = m_dictActionMonitorContext[actionName];

            this.ControlBox = actionMonitorContext.CanBeCanceled;

            //  set progress status in progress
            dataGridViewItems.Rows[actionMonitorContext.RowIndex].Cells[1].Value = ConvertStatusToImage(EStatusType.eInProgress);

            if (bUpdateProgressStatusLabel)
            {
                string strLower = actionName.ToLower();
                labelProgressStatus.Text = m_strLastActionName + " " + strLower;
            }

            InitProgressBar(1, iLimit);
            UpdateEventQueue();
        }

        /// <summary>
        /// Value is zeroed before Maximum changes, so the bar restarts from empty for the new
        /// limit.
        /// </summary>
        public void InitProgressBar(int iStep, int iLimit)
        {
            progressBarProgress.Value = 0;
            progressBarProgress.Step = iStep;
            progressBarProgress.Maximum = iLimit;
        }

        /// <summary>
        /// Unlike the other progress calls, this always checks with throwing on, so after a cancel
        /// it throws EDaltavoException and OnDoEvents is not raised. The handler is copied to a
        /// local first so the null check and the call use the same delegate.
        /// </summary>
        public void Notify()
        {
            CheckCanceled(true);

            // Raise an event
            var bDumpit = this.OnDoEvents;
            if (bDumpit != null)
            {
                bDumpit(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// The cancel check and message pump run even in Marquee style. bThrow defaults to false,
        /// so by default it never throws.
        /// </summary>
        public void PerformStep(bool bThrow = false)
        {
            CheckCanceled(bThrow);

            if (progressBarProgress.Style == ProgressBarStyle.Blocks)
            {
                progressBarProgress.PerformStep();
            }
        }

        /// <summary>
        /// When the check throws, messages are not pumped.
        /// </summary>
        private void CheckCanceled(bool bThrow)
        {
            if (bThrow && m_bCanceled)
            {
                throw new EDaltavoException(MessageIdentifier.CANCELED_BY_USER);
            }

            UpdateEventQueue();
        }

        /// <summary>
        /// Moves back by the bar's current Step, clamped at Minimum by Decrement.
        /// </summary>
        public void PerformStepBack()
        {
            if (progressBarProgress.Style == ProgressBarStyle.Blocks)
            {
                Decrement(progressBarProgress.Step);
            }

            UpdateEventQueue();
        }

        /// <summary>
        /// Clamps at Maximum: with Value 8, Maximum 10 and step 5 the bar ends at 10. There is no
        /// cancel check.
        /// </summary>
        public void Increment(int iStep)
        {
            if (progressBarProgress.Style == ProgressBarStyle.Blocks)
            {
                if ((progressBarProgress.Value + iStep) <= progressBarProgress.Maximum)
                {
                    progressBarProgress.Value += iStep;
                }
                else
                {
                    progressBarProgress.Value = progressBarProgress.Maximum;
                }
            }

            UpdateEventQueue();
        }

        /// <summary>
        /// Clamps at Minimum: with Value 2, Minimum 0 and step 5 the bar ends at 0.
        /// </summary>
        public void Decrement(int iStep)
        {
            if (progressBarProgress.Style == ProgressBarStyle.Blocks)
            {
                if ((progressBarProgress.Value - iStep) >= progressBarProgress.Minimum)
                {
                    progressBarProgress.Value -= iStep;
                }
                else
                {
                    progressBarProgress.Value = progressBarProgress.Minimum;
                }
            }

            UpdateEventQueue();
        }

        public void GetProgressValue(out int iValue)
        {
            iValue = progressBarProgress.Value;
        }

        /// <summary>
        /// Also reports true once the form has closed, including after Disperse, because FormClosed
        /// sets the flag.
        /// </summary>
        public void WasCancelled(out bool bCanceled)
        {
            bCanceled = m_bCanceled;
        }

        #region Helper

        /// <summary>
        /// Example: rows 22 px tall, 3 rows and a 20 px header give (22-2)*3+20 = 80 px. The grid
        /// grew from 10 to 80, adding 70 px; if the description grew from 14 to 42, adding 28 px,
        /// the window becomes its initial height plus 98. The grid is moved directly below the
        /// description. The minimum and maximum heights are equal and the maximum width is three
        /// times the minimum, so the user can resize the window only horizontally.
        /// </summary>
        private void ResizeSize()
        {
            this.textBoxDescription.SelectionLength = 0;

            if (0 >= dataGridViewItems.Rows.Count)
            {
                return;
            }

            // set height of dataGridViewItems
            int iDataGridViewRowsDesiredHeight = (dataGridViewItems.Rows[0].Height - 2) * dataGridViewItems.Rows.Count + dataGridViewItems.ColumnHeadersHeight;

            Size size = dataGridViewItems.Size;
            size.Height = iDataGridViewRowsDesiredHeight;
            dataGridViewItems.Size = size;

            dataGridViewItems.Location = new Point(dataGridViewItems.Location.X, textBoxDescription.Location.Y + textBoxDescription.Size.Height);

            // set minimum size
            Size windowsSize = Size;
            windowsSize.Height = this.m_iInitialHeight + (iDataGridViewRowsDesiredHeight - this.m_iDataGridRowsInitialHeight) +
                                 (textBoxDescription.Size.Height - this.m_iTextBoxDescriptionInitialHeight);
            windowsSize.Width = GetMinimumListViewWidth();
            this.Size = windowsSize;
            MinimumSize = windowsSize;

            Size maxWindowSize = this.MinimumSize;
            maxWindowSize.Width = this.MinimumSize.Width * 3;
            MaximumSize = maxWindowSize;
        }

        /// <summary>
        /// Returns null for any value outside the five listed cases, leaving the status cell
        /// without an image.
        /// </summary>
        private Bitmap ConvertStatusToImage(EStatusType status)
        {
            switch (status)
            {
                case EStatusType.eNone: return ALULImages16x16.StatusNone;
                case EStatusType.eInProgress: return ALULImages16x16.Progress;
                case EStatusType.eWarning: return ALULImages16x16.Warning;
                case EStatusType.eFailed: return ALULImages16x16.StatusFailed;
                case EStatusType.eSucceed: return ALULImages16x16.StatusCorrect;
            }
            return null;
        }

        /// <summary>
        /// Example: widest item 200 px scaled by 1.06 gives 212. Label X 16, margins 7+7, and the
        /// larger of a 150 px label and the 49 px status column give 32+14+212+150 = 408. The
        /// result never drops below the window's current width.
        /// </summary>
        private int GetMinimumListViewWidth()
        {
            int maxTextWidth = 0;
            foreach (DataGridViewRow row in dataGridViewItems.Rows)
            {
                int w = TextRenderer.MeasureText(row.Cells[0].Value.ToString(), this.Font).Width;
                if (maxTextWidth < w)
                {
                    maxTextWidth = w;
                }
            }

            maxTextWidth = (int)(maxTextWidth * 1.06f);

            int labelProgressStatusWidth = TextRenderer.MeasureText(m_strLastActionName, labelProgressStatus.Font).Width;
            int dataGridViewItemsColumnWidth = dataGridViewItems.Columns[1].Width;

            int myMinimumWidth = 2 * labelProgressStatus.Location.X + labelProgressStatus.Margin.Left + labelProgressStatus.Margin.Right +
                                 maxTextWidth + Math.Max(labelProgressStatusWidth, dataGridViewItemsColumnWidth);
            int currentWidth = this.Size.Width;
            if (currentWidth > myMinimumWidth) myMinimumWidth = currentWidth;

            return myMinimumWidth;
        }

        /// <summary>
        /// The grid and description are display-only, so any selection is cleared as soon as it
        /// appears.
        /// </summary>
        private void ClearSelectionSlot(object sender, EventArgs e)
        {
            dataGridViewItems.ClearSelection();
        }

        private void ClearSelectionTextBoxDescription(object sender, EventArgs e)
        {
            textBoxDescription.DeselectAll();
        }

        #endregion

        #region Event handler

        /// <summary>
        /// Every later Notify, or check with bThrow true, throws after this.
        /// </summary>
        private void FormClosedEventEvent(object sender, FormClosedEventArgs e)
        {
            m_bCanceled = true;
        }

        /// <summary>
        /// Unless Disperse ran, this always cancels the close, even when the user answers Yes. Yes
        /// only sets the flag, so the window stays open until the caller's next throwing check
        /// aborts the work.
        /// </summary>
        private void FormClosingEvent(object sender, FormClosingEventArgs e)
        {
            if (this.m_bAllOperationsSucceeded == false)
            {
                e.Cancel = true;

                var strMessageProgressCancelTitle = EDaltavoLocalization.GetDefaultString(MessageIdentifier.COMMON___PROGRESS_CANCEL_TITLE);
                var strMessageProgressCancelMessage = EDaltavoLocalization.GetDefaultString(MessageIdentifier.COMMON___PROGRESS_CANCEL_MESSAGE,
                                                                                           "");
                if (DialogResult.Yes == MessageBox.Show(this, strMessageProgressCancelMessage, strMessageProgressCancelTitle, MessageBoxButtons.YesNo))
                {
                    m_bCanceled = true;
                }
            }
        }

        /// <summary>
        /// ESC sets the flag without closing the window. The new label text is stored so the width
        /// calculation includes it.
        /// </summary>
        private void KeyPressEvent(object sender, KeyPressEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            // ESC has been pressed
            if (e.KeyChar == (char)Keys.Escape)
            {
                m_bCanceled = true;

                string strStatus = EDaltavoLocalization.GetDefaultString(MessageIdentifier.CANCELED_BY_USER) + " ...";
                labelProgressStatus.Text = strStatus;
                m_strLastActionName = strStatus;
            }
        }

        #endregion

        /// <summary>
        /// The first call only starts the stopwatch. Later calls pump messages once more than 500
        /// ms have passed, then restart the count.
        /// </summary>
        private void UpdateEventQueue()
        {
            if (!m_stopwatchMessagePump.IsRunning)
            {
                m_stopwatchMessagePump.Start();
            }
            else if (m_stopwatchMessagePump.ElapsedMilliseconds > m_lMessageProcessingIntervalMs)
            {
                Application.DoEvents();
                m_stopwatchMessagePump.Restart();
            }
        }

        #region MActionMonitorContext
        /// <summary>
        /// This is a struct stored by value, so changing a property on a copy read from the
        /// dictionary does not change the stored entry.
        /// </summary>
        private struct MActionMonitorContext
        {
            public EStatusType Status { get; set; }
            public int Step { get; set; }
            public int Limit { get; set; }
            public int RowIndex { get; set; }
            public bool CanBeCanceled { get; set; }

            public MActionMonitorContext(EStatusType status, int step, int limit, int rowIndex, bool bBeCanceled) : this()
            {
                this.Status = status;
                this.Step = step;
                this.Limit = limit;
                this.RowIndex = rowIndex;
                this.CanBeCanceled = bBeCanceled;
            }
        }
        #endregion MActionMonitorContext
    }
}
