/*
 * Shows a fixed-size dialog in which the user picks the scope of an operation from four mutually
 * exclusive options: entire model, current floor plan, new selection or current selection. The
 * constructor builds the controls, then replaces their texts with translated ones, then sets the
 * starting choice. That order matters, because LocalizeTexts and the Checked change both need the
 * controls to exist. After the dialog closes, SelectionType reports the checked option as an
 * ESelectionType value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Melvemex.MiriNor.Shared.Revit.UL.General;
using FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    public class SelectionScopeForm : DialogForm
    {
       
        private IContainer components;

        private Button buttonCancel;

        private Button buttonOk;

        private GroupBox groupBoxSelection;

        private RadioButton radioButtonCurrentFloorplan;

        private RadioButton radioButtonEntireModel;

        private RadioButton radioButtonCurrentSelection;

        private RadioButton radioButtonNewSelection;


        public SelectionScopeForm(bool hasSelection)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            InitializeComponent();
            LocalizeTexts();
            // With a selection, checking the current-selection button unchecks the floor plan
            // button that InitializeComponent made the default, because radio buttons in one group
            // box exclude each other. Without a selection, that option is disabled and the floor
            // plan default stays.
            if (hasSelection)
            {
                radioButtonCurrentSelection.Checked = true;
            }
            else
            {
                radioButtonCurrentSelection.Enabled = false;
            }
        }

        public ESelectionType SelectionType
        {
            // The buttons are tested in a fixed order. ENone is returned only when none of the
            // four is checked.
            get
            {
                if (radioButtonEntireModel.Checked)
                {
                    return ESelectionType.EEntireModel;
                }
                if (radioButtonCurrentFloorplan.Checked)
                {
                    return ESelectionType.ECurrentFloorplan;
                }
                if (radioButtonNewSelection.Checked)
                {
                    return ESelectionType.ENewSelection;
                }
                if (!radioButtonCurrentSelection.Checked)
                {
                    return ESelectionType.ENone;
                }
                return ESelectionType.ECurrentSelection;
            }
        }

        private void LocalizeTexts()
        {
            // Each text set in InitializeComponent is replaced here by a translated string looked
            // up by a numeric key.
            Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381368996);
            buttonOk.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381368995);
            buttonCancel.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381368994);
            groupBoxSelection.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381369001);
            radioButtonEntireModel.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381368999);
            radioButtonCurrentFloorplan.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381368997);
            radioButtonCurrentSelection.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381368998);
            radioButtonNewSelection.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381369000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, with layout suspended until the end. OK and Cancel
        /// each carry a DialogResult, so clicking either one closes a modal dialog with that
        /// result. Both are anchored bottom-right, so they stay in that corner.
        /// </summary>
        private void InitializeComponent()
        {
            buttonCancel = new Button();
            buttonOk = new Button();
            groupBoxSelection = new GroupBox();
            radioButtonCurrentSelection = new RadioButton();
            radioButtonNewSelection = new RadioButton();
            radioButtonCurrentFloorplan = new RadioButton();
            radioButtonEntireModel = new RadioButton();
            groupBoxSelection.SuspendLayout();
            SuspendLayout();
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(157, 137);
            buttonCancel.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18216);
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18238);
            buttonCancel.UseVisualStyleBackColor = true;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(76, 137);
            buttonOk.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18308);
            buttonOk.Size = new Size(75, 23);
            buttonOk.TabIndex = 3;
            buttonOk.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18322);
            buttonOk.UseVisualStyleBackColor = true;
            groupBoxSelection.Controls.Add(radioButtonCurrentSelection);
            groupBoxSelection.Controls.Add(radioButtonNewSelection);
            groupBoxSelection.Controls.Add(radioButtonCurrentFloorplan);
            groupBoxSelection.Controls.Add(radioButtonEntireModel);
            groupBoxSelection.Location = new Point(12, 12);
            groupBoxSelection.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251636);
            groupBoxSelection.Size = new Size(220, 112);
            groupBoxSelection.TabIndex = 4;
            groupBoxSelection.TabStop = false;
            groupBoxSelection.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251664);
            radioButtonCurrentSelection.AutoSize = true;
            radioButtonCurrentSelection.Location = new Point(9, 85);
            radioButtonCurrentSelection.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251686);
            radioButtonCurrentSelection.Size = new Size(104, 17);
            radioButtonCurrentSelection.TabIndex = 3;
            radioButtonCurrentSelection.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251726);
            radioButtonCurrentSelection.UseVisualStyleBackColor = true;
            radioButtonNewSelection.AutoSize = true;
            radioButtonNewSelection.Location = new Point(9, 62);
            radioButtonNewSelection.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251764);
            radioButtonNewSelection.Size = new Size(92, 17);
            radioButtonNewSelection.TabIndex = 2;
            radioButtonNewSelection.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251796);
            radioButtonNewSelection.UseVisualStyleBackColor = true;
            radioButtonCurrentFloorplan.AutoSize = true;
            radioButtonCurrentFloorplan.Checked = true;
            radioButtonCurrentFloorplan.Location = new Point(9, 39);
            radioButtonCurrentFloorplan.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251826);
            radioButtonCurrentFloorplan.Size = new Size(95, 17);
            radioButtonCurrentFloorplan.TabIndex = 1;
            radioButtonCurrentFloorplan.TabStop = true;
            radioButtonCurrentFloorplan.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251866);
            radioButtonCurrentFloorplan.UseVisualStyleBackColor = true;
            radioButtonEntireModel.AutoSize = true;
            radioButtonEntireModel.Location = new Point(9, 16);
            radioButtonEntireModel.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251900);
            radioButtonEntireModel.Size = new Size(94, 17);
            radioButtonEntireModel.TabIndex = 0;
            radioButtonEntireModel.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251930);
            radioButtonEntireModel.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(244, 172);
            Controls.Add(groupBoxSelection);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251964);
            Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(252002);
            groupBoxSelection.ResumeLayout(false);
            groupBoxSelection.PerformLayout();
            ResumeLayout(false);
        }
    }
}
