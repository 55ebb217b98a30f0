/*
 * Shows one reusable popup that displays a message at the bottom-right of the working area of the
 * screen holding the window from RevitMainWindow.Instance. Each ShowMessage call first lets
 * BeforeShowMessage handlers cancel it. Otherwise it sets the text, shows the form owned by that
 * window and starts a short timer. Only when that timer fires is the form activated, the optional
 * auto-hide countdown started and the Deactivate hook attached. One Timer serves both delays, so
 * their Tick handlers are swapped in and out. A click on the form, panel or label hides it.
 */
using System;
using System.Windows.Forms;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI;

namespace UserInterface
{
    public class MessagePopupForm : Form
    {
        /// <summary>
        /// Created on the first read of Instance; the private constructor makes that getter the
        /// only source of a form.
        /// </summary>
        private static MessagePopupForm instance;
        /// <summary>
        /// Seconds before auto-hide, counted from activation; null keeps the popup up until it is
        /// clicked or, with hideOnDeactivate set, loses focus.
        /// </summary>
        private int? hideAfterSeconds;
        private bool hideOnDeactivate;
        private BeforeShowMessageEventHandler beforeShowMessageHandler;

        private System.ComponentModel.IContainer components;

        private Panel panelMessage;

        private Label labelMessage;

        /// <summary>
        /// Shared by the activation delay and the hide countdown; which one runs depends on whether
        /// ActivateTimer_Tick or HideTimer_Tick is subscribed to Tick.
        /// </summary>
        private Timer timer;

        public static MessagePopupForm Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MessagePopupForm();
                }
                return instance;
            }
        }

        /// <summary>
        /// ShowMessage reads SuppressShow from the args after these handlers run, and drops the
        /// message when it is true.
        /// </summary>
        public event BeforeShowMessageEventHandler BeforeShowMessage
        {
            add
            {
                FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.BeforeShowMessageEventHandler
                    current = this.beforeShowMessageHandler;
                // Builds the combined delegate from the value just read and stores it only if the
                // field still holds that value; if another thread changed it meanwhile, retries
                // with the newer value.
                for (;;)
                {
                    FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.BeforeShowMessageEventHandler
                        previous = current;
                    FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.BeforeShowMessageEventHandler
                        combined =
                            (FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.BeforeShowMessageEventHandler) Delegate
                                .Combine(previous,
                                    value);
                    current = System.Threading.Interlocked.CompareExchange<BeforeShowMessageEventHandler>(ref this.beforeShowMessageHandler, combined,
                        previous);
                    if (current == previous)
                    {
                        break;
                    }
                }
            }
            remove
            {
                FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.BeforeShowMessageEventHandler
                    current = this.beforeShowMessageHandler;
                // Same compare-and-retry loop as add, using Delegate.Remove.
                for (;;)
                {
                    FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.BeforeShowMessageEventHandler
                        previous = current;
                    FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.BeforeShowMessageEventHandler
                        remaining =
                            (FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.BeforeShowMessageEventHandler) Delegate
                                .Remove(previous,
                                    value);
                    current = System.Threading.Interlocked
                        .CompareExchange<BeforeShowMessageEventHandler>(
                            ref this.beforeShowMessageHandler,
                            remaining,
                            previous);
                    if (current == previous)
                    {
                        break;
                    }
                }
            }
        }

        private MessagePopupForm()
        {
            this.hideOnDeactivate = true;
            this.InitializeComponent();
        }

        public void ShowMessage(string message, string details, int? hideAfterSeconds)
        {
            this.ShowMessage(message, details, hideAfterSeconds, true);
        }

        public void ShowMessage(string message, string details, int? hideAfterSeconds, bool hideOnDeactivate)
        {
            // Handlers run before anything changes, so a suppressed message leaves a popup already
            // on screen, and its timers, untouched.
            bool suppressShow = this.OnBeforeShowMessage(message, details).SuppressShow;
            if (!suppressShow)
            {
                // Cancels a pending activation or hide from an earlier message so its countdown
                // cannot hide this one; removing an unsubscribed handler does nothing.
                this.StopActivateTimer();
                this.StopHideTimer();
                // Kept off until activation completes so focus changes while showing cannot hide
                // the form at once; ActivateTimer_Tick hooks it again.
                base.Deactivate -= this.MessagePopupForm_Deactivate;
                base.Text =
                    CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator
                        .FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1396899846);
                // Only message is displayed; details reaches just the BeforeShowMessage handlers.
                this.labelMessage.Text = message;
                bool visible = base.Visible;
                if (!visible)
                {
                    // An already visible popup only gets the new text.
                    base.Show((IWin32Window)RevitMainWindow.Instance);
                }

                this.hideAfterSeconds = hideAfterSeconds;
                this.hideOnDeactivate = hideOnDeactivate;
                this.StartActivateTimer();
            }
        }

        public void ShowMessage(string message, int? hideAfterSeconds)
        {
            this.ShowMessage(message, hideAfterSeconds, true);
        }

        public void ShowMessage(string message, int? hideAfterSeconds, bool hideOnDeactivate)
        {
            this.ShowMessage(message, null, hideAfterSeconds, hideOnDeactivate);
        }

        /// <summary>
        /// Defers activation by 100 ms to a later pass of the message loop.
        /// </summary>
        private void StartActivateTimer()
        {
            this.timer.Tick += this.ActivateTimer_Tick;
            this.timer.Interval = 100;
            this.timer.Start();
        }

        private void StopActivateTimer()
        {
            this.timer.Tick -= this.ActivateTimer_Tick;
            this.timer.Stop();
        }

        /// <summary>
        /// Stops first so this tick runs once. Example: hideAfterSeconds 5 starts a 5000 ms
        /// countdown here, so the popup hides about 5.1 s after ShowMessage unless a click or
        /// deactivation hides it earlier.
        /// </summary>
        private void ActivateTimer_Tick(object sender, EventArgs e)
        {
            this.StopActivateTimer();
            base.Activate();
            bool flag = this.hideAfterSeconds != null;
            if (flag)
            {
                this.StartHideTimer();
            }

            // Attached only after Activate, so activating cannot itself trigger a hide.
            base.Deactivate += this.MessagePopupForm_Deactivate;
        }

        private void StartHideTimer()
        {
            this.timer.Tick += this.HideTimer_Tick;
            // Seconds to milliseconds; ActivateTimer_Tick calls this only when hideAfterSeconds
            // has a value.
            this.timer.Interval = 1000 * this.hideAfterSeconds.Value;
            this.timer.Start();
        }

        private void StopHideTimer()
        {
            this.timer.Tick -= this.HideTimer_Tick;
            this.timer.Stop();
        }

        private void HideTimer_Tick(object sender, EventArgs e)
        {
            this.StopHideTimer();
            base.Hide();
        }

        /// <summary>
        /// Unhooks itself, so it fires once per shown message; the next ShowMessage hooks it again
        /// through ActivateTimer_Tick.
        /// </summary>
        private void MessagePopupForm_Deactivate(object sender, EventArgs e)
        {
            base.Deactivate -= this.MessagePopupForm_Deactivate;
            bool flag = this.hideOnDeactivate;
            if (flag)
            {
                base.Hide();
            }
        }

        /// <summary>
        /// Puts the form's bottom-right corner on that of the screen's working area, which excludes
        /// the taskbar. Example: Right 1920 and Bottom 1040 with a 300x80 form give Location (1620,
        /// 960). Runs on Shown, Activated and Resize, so autosizing to new text keeps it anchored.
        /// </summary>
        private void UpdateLocation(object sender, EventArgs e)
        {
            Screen screen =
                Screen.FromRectangle(
                    RevitMainWindow.Instance.WindowRect);
            base.Location = new System.Drawing.Point(screen.WorkingArea.Right - base.Width,
                screen.WorkingArea.Bottom - base.Height);
        }

        private void Message_Click(object sender, EventArgs e)
        {
            base.Hide();
        }

        public BeforeShowMessageEventArgs OnBeforeShowMessage(string message, string details)
        {
            var result = new BeforeShowMessageEventArgs(message, details);
            if (beforeShowMessageHandler != null) beforeShowMessageHandler(this, result);

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            // Also disposes the timer, which was created inside components.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label wraps at 400 px (height 0 means no limit) and is at least 100 px wide; panel
        /// and form grow and shrink to fit it, so content size replaces the given ClientSize.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelMessage = new Panel();
            labelMessage = new Label();
            timer = new Timer(components);
            panelMessage.SuspendLayout();
            SuspendLayout();
            panelMessage.AutoSize = true;
            panelMessage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelMessage.Controls.Add(labelMessage);
            panelMessage.Location = new System.Drawing.Point(5, 0);
            panelMessage.Margin = new Padding(0);
            panelMessage.Name =
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
                    .IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(220228);
            panelMessage.Padding = new Padding(5, 5, 5, 0);
            panelMessage.Size = new System.Drawing.Size(105, 18);
            panelMessage.TabIndex = 1;
            panelMessage.Click += Message_Click;
            labelMessage.AutoSize = true;
            labelMessage.Location = new System.Drawing.Point(0, 0);
            labelMessage.Margin = new Padding(0);
            labelMessage.MaximumSize = new System.Drawing.Size(400, 0);
            labelMessage.MinimumSize = new System.Drawing.Size(100, 0);
            labelMessage.Name =
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
                    .IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169938);
            labelMessage.Padding = new Padding(5, 5, 5, 0);
            labelMessage.Size = new System.Drawing.Size(100, 18);
            labelMessage.TabIndex = 0;
            labelMessage.Text =
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
                    .IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169938);
            labelMessage.Click += Message_Click;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(284, 262);
            ControlBox = false;
            Controls.Add(panelMessage);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
                .IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(220242);
            Padding = new Padding(10, 0, 10, 0);
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
                .IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(220242);
            Activated += UpdateLocation;
            Shown += UpdateLocation;
            Click += Message_Click;
            Resize += UpdateLocation;
            panelMessage.ResumeLayout(false);
            panelMessage.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
