/*
 * Lets the user choose a transparency for an ITransparencyTarget while previewing it live on that
 * target. The constructor saves the target's current value, builds the controls, then loads that
 * value into the checkbox and slider. After that, each slider or checkbox change writes a new
 * value to the target at once. Apply writes the current choice. Cancel, Escape or a user-initiated
 * close writes the saved value back.
 */
using System;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Dialog met instellingen BIM Weergaveinstellingen
    /// </summary>
    public partial class TransparencyDialog
        : MyForm
    {
        private readonly ITransparencyTarget transparencyTarget;
        /// <summary>
        /// Read once in the constructor and never changed, so RestoreTransparency can always return
        /// the target to its state from before the dialog opened.
        /// </summary>
        private readonly OptionalByte originalTransparency;

        private string topicID;

        /// <summary>
        /// The constructor sets this to a fixed default.
        /// </summary>
        public string TopicID
        {
            get { return topicID; }
            set { topicID = value; }
        }

        /// <summary>
        /// Initialiseer een nieuwe instantie van de <see cref="TransparencyDialog"/> klasse.
        /// </summary>
        public TransparencyDialog(ITransparencyTarget target)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            topicID = "179228";
            // Any exception is passed to ErrorReporter.Handle instead of being thrown, so the form
            // can still be shown partly built, possibly with transparencyTarget left null.
            try
            {
                GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(target);
                transparencyTarget = target;
                // This must be saved before SetInputData, because setting the controls can raise
                // their change events, which write to the target through Preview.
                originalTransparency = target.Transparency;

                InitializeComponent();
                SetLanguageDependentTexts();
                // Runs after InitializeComponent, which creates the controls and wires their
                // handlers.
                SetInputData();
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
        }

        /// <summary>
        /// Geef voor de controls de gui invoergegevens weer. 
        /// </summary>
        private void SetInputData()
        {
            // When the saved value is empty, the dialog starts in color mode, and ToggleControls
            // then disables the slider and its labels.
            chkColor.Checked = !originalTransparency.HasValue;

            trbTransparency.Value = GetTrackBarValue();

            ToggleControls();
        }

        /// <summary>
        /// Deactiveer controls indien nodig.
        /// </summary>
        private void ToggleControls()
        {
            lblNo3D.Enabled = !chkColor.Checked;
            lbl3D.Enabled = !chkColor.Checked;
            trbTransparency.Enabled = !chkColor.Checked;
            lblTransparent.Enabled = !chkColor.Checked;
        }

        /// <summary>
        /// Controleer het omzetten van eigenschap "transparency" naar trackbar
        /// 0 t/m 255 --> 100 t/m 0
        /// </summary>
        private int GetTrackBarValue()
        {
            // Maps 0..255 to 100..0, then clamps to the slider's Maximum. For example, 0 gives
            // 100; 128 gives 100 - round(50.2) = 50; 255 gives 0.
            int v = 100 - (int)Math.Round((double)(100 * originalTransparency.Value) / 255);

            if (v > trbTransparency.Maximum) { return trbTransparency.Maximum; }

            return v;
        }

        /// <summary>
        /// Controleer het omzetten van trackbar naar eigenschap "transparency"
        /// 0 t/m 100 --> 255 t/m 0
        /// </summary>
        private byte GetTransparencyValue()
        {
            // Reverses GetTrackBarValue: 0 gives 255, 100 gives 0, and 50 gives Math.Round(127.5)
            // = 128. So 128 maps to 50 and back to 128.
            return (byte)Math.Round(((100 - trbTransparency.Value) * 255) / 100d);
        }

        /// <summary>
        /// Geef de waarde van de invoer als instelling terug
        /// </summary>
        public OptionalByte GetTransparency()
        {
            // The flag is false while color mode is checked. The slider's value is still passed
            // along in that case.
            return new OptionalByte(!chkColor.Checked, GetTransparencyValue());
        }

        /// <summary>
        /// Pas de transparency van de view(s) aan
        /// </summary>
        private void Preview()
        {
            // Guards against the constructor failing before the target was assigned.
            if (transparencyTarget != null)
            {
                transparencyTarget.Transparency = GetTransparency();
            }
        }

        /// <summary>
        /// Herstel de originele transparany
        /// </summary>
        private void RestoreTransparency()
        {
            if (transparencyTarget != null)
            {
                transparencyTarget.Transparency = originalTransparency;
            }
        }

        private void trbTransparency_ValueChanged(object sender, EventArgs e)
        {
            Preview();
        }

        private void chkColor_CheckedChanged(object sender, EventArgs e)
        {
            Preview();
            // ToggleControls runs after the preview so the slider's enabled state follows the new
            // checkbox value.
            ToggleControls();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with translations looked up by numeric key.
        /// </summary>
        private void SetLanguageDependentTexts()
        {
            lblNo3D.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500773);
            lbl3D.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500772);
            lblTransparent.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500771);
            chkColor.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500770);
            btnApply.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500768);
            btnCancel.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500767);
            Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500769);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            Preview();
        }

        /// <summary>
        /// Also handles EscapePressed, so Escape undoes the preview the same way as the Cancel
        /// button.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            RestoreTransparency();
        }

        private void Dialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes, such as the title-bar close button, undo the preview.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                RestoreTransparency();
            }
        }
    }
}
