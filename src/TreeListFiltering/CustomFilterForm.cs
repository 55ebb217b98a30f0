namespace TreeListFiltering
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraTreeList;

    /// <summary>
    /// Asks for a condition of the user's own on one column: a comparison and a value.
    /// </summary>
    public class CustomFilterForm : Form
    {
        public CustomFilterForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ColumnCaptionLabel = new Label { Dock = DockStyle.Top };
            ConditionComboBox = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            ValueTextEdit = new TextBox { Dock = DockStyle.Top };
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { ValueTextEdit, ConditionComboBox, ColumnCaptionLabel, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ConditionComboBox.DataSource = Enum.GetValues(typeof(FilterConditionEnum)).Cast<FilterConditionEnum>()
                .Where(condition => condition >= FilterConditionEnum.Equal && condition <= FilterConditionEnum.GreaterOrEqual).ToList();
        }

        public Label ColumnCaptionLabel { get; }

        public ComboBox ConditionComboBox { get; }

        public TextBox ValueTextEdit { get; }
    }
}
