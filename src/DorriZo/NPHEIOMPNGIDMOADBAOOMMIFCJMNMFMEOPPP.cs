/*
 * Wraps a standard WinForms ComboBox as an editing control for one string member of the edited
 * objects. OnSourceChanged rebuilds the list from three sources: a placeholder keyword when the
 * edited objects disagree, then Items, then, if enabled, the differing string values themselves.
 * It then selects the shared value or the placeholder. Setting Items or AddEditedObjectsValues
 * triggers that rebuild, and every text change in the inner box is passed on to the base class's
 * onEdited. MultipleValues is a singleton that holds the placeholder's description and a 16x16
 * image for icon combos.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Melvemex.Shared.General.UserinterfaceLayer.Resources;
using Melvemex.Shared.Esprit.UserinterfaceLayer.Editing;

namespace DorriZo

{
    #region ciGenericFunctions
    [ToolboxItem(true)]
    [DesignerCategory("Code")]
    public class ROYCMComboBox : ROCOFSizeableUserControl
    {
        private bool m_AddEditedControlValues = false;
        private List<string> m_Items;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBox;

       
            public ROYCMComboBox()
            {
                InitializeComponent();
            // Every text change, whether typed or set from code, goes through OnEditValueChanged
            // to the base class.
            comboBox.TextChanged += OnEditValueChanged;
            }

            [Category("Melvemex")]
            [Browsable(false)]
            [Description("The value")]
            [DefaultValue(null)]
            public override object ControlValue
            {
                get
                {
                    // Stays null in the designer, so the inner control is not queried there.
                    object val = null;
                    if (!DesignMode)
                    {
                        // Returns the selected item if there is one, otherwise the free text; for
                        // example, typing "abc" into an editable box with no matching item returns
                        // "abc".
                        val = comboBox.SelectedItem ?? comboBox.Text;
                    }
                    return val;
                }
                set
                {
                comboBox.SelectedItem = value;
                // With an editable style, a value that is not in the list is still shown as text,
                // and null becomes an empty string; a DropDownList cannot show text outside its
                // items, so nothing more is done there.
                if ((DropDownStyle != ComboBoxStyle.DropDownList) && (comboBox.SelectedItem == null))
                        comboBox.Text = value?.ToString() ?? string.Empty;
                }
            }

            [Category("Melvemex")]
            [DefaultValue(false)]
            [Browsable(true)]
            [Description("Set this property to true in order to add the values of the EditedObects to the items in the ComboBox.")]
            public bool AddEditedObjectsValues
            {
                get { return m_AddEditedControlValues; }
                set
                {
                    // Rebuilds only on an actual change, so assigning the same flag twice does not
                    // refill the list.
                    if (m_AddEditedControlValues != value)
                    {
                        m_AddEditedControlValues = value;
                        OnSourceChanged();
                    }
                }
            }

            #region OnSourceChanged
            protected override void OnSourceChanged()
            {
                // Both the objects and the member path are needed to build the list; without them
                // the current items are left as they are.
                if ((EditedObjects != null) && (EditMemberPath != null))
                {
                    // Fill the combo with the items
                comboBox.Items.Clear();
                    // The placeholder keyword goes first, so a mixed selection has an entry to
                    // select.
                    if (MultipleItems.HaveDifferentValues)
                    comboBox.Items.Add(DorriZo.Common.KeywordValue.Instance);
                    if (Items != null)
                    comboBox.Items.AddRange(Items.ToArray());

                    // Add the values of the controls to the items if AddEdiedControlValues is true
                    if (AddEditedObjectsValues)
                    {
                        foreach (object diffValue in MultipleItems.DifferentValues)
                        {
                            TypeCheck.ensureOfType(typeof(string), diffValue);
                            string str = diffValue as string;
                            // Only string values are added; any other value fails the cast and is
                            // skipped.
                            if (str != null)
                            {
                                // Example: Items {"A","B"} with differing values "B" and "C" gives
                                // the list placeholder, A, B, C, because B is already present.
                                if ((Items == null) || (!Items.Contains(str)))
                                {
                                comboBox.Items.Add(diffValue);
                                }
                            }
                        }
                    }

                    // Set the current value
                    object value = (MultipleItems.HaveSameValue ? MultipleItems.SameValue : DorriZo.Common.KeywordValue.Instance);
                // When the objects disagree, the placeholder keyword becomes the selected item.
                comboBox.SelectedItem = value;
                    if ((DropDownStyle != ComboBoxStyle.DropDownList) && (comboBox.SelectedItem == null))
                    {
                    comboBox.Text = value?.ToString() ?? string.Empty;
                    }
                }
            }
            #endregion

            #region Properties

            /// <summary>
            /// A list containing the items for the ComboBox
            /// </summary>
            public List<string> Items
            {
                get { return m_Items; }
                set
                {
                    if (m_Items != value)
                    {
                        m_Items = value;
                        // The designer skips the rebuild; at run time a new list reference refills
                        // the combo, but changing the same list in place does not.
                        if (!DesignMode)
                            OnSourceChanged();
                    }
                }
            }
            #endregion

            private void OnEditValueChanged(object origin, EventArgs e)
            {
                try
                {
                    // Errors from the base edit handling go to the shared exception handler
                    // instead of escaping the event.
                    base.onEdited(e);
                }
                catch (Exception ex)
                {
                    Melvemex.Shared.General.UserinterfaceLayer.ExceptionHandling.ExceptionHandler.HandleException(ex);
                }
            }

            #region Public properties
            public ComboBoxStyle DropDownStyle
            {
                get { return comboBox.DropDownStyle; }
                set { comboBox.DropDownStyle = value; }
            }
            #endregion

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                this.comboBox = new System.Windows.Forms.ComboBox();
                this.SuspendLayout();
                this.comboBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.comboBox.FormattingEnabled = true;
                this.comboBox.Location = new System.Drawing.Point(0, 0);
                this.comboBox.Size = new System.Drawing.Size(150, 21);
                this.comboBox.TabIndex = 0;
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.comboBox);
                this.Size = new System.Drawing.Size(150, 21);
                this.ResumeLayout(false);
            }
        }
    #endregion

    #region MultipleValues
    class MultipleValues : ciSymbolForIconCombo
    {
        /// <summary>
        /// There is one shared instance, created by the static constructor; the private constructor
        /// prevents any other, so equality checks against Instance find the placeholder item.
        /// </summary>
        private static MultipleValues m_Instance;

        #region Constructor

        private MultipleValues()
        {
        }

        static MultipleValues()
        {
            m_Instance = new MultipleValues();
        }
        #endregion

        public static MultipleValues Instance
        {
            get { return m_Instance; }
        }


        public string ComboDescription
        {
            // Uses the same keyword text that the plain combo shows for mixed values.
            get { return DorriZo.Common.KeywordValue.Instance.ToString(); }
        }

        public System.Drawing.Image ComboImage
        {
            get { return ALULImages16x16.MultipleValues; }
        }
    }
    #endregion
}
