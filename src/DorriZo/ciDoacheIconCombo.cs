/*
 * Hosts an image combo editor that lists symbols, each with its description and image, as an
 * editing control for one member of the edited objects. OnSourceChanged clears the items and adds,
 * in order, the MultipleValues placeholder when the objects disagree, the Items symbols, and
 * optionally the differing symbol values. It appends each image to the shared ImageList and points
 * the item at that image. It then selects the shared value or the placeholder with the change
 * handler detached, so only user changes reach the base class's onEdited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using Melvemex.Shared.Esprit.UserinterfaceLayer.Editing;
using Melvemex.Shared.General.UserinterfaceLayer.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;

namespace DorriZo
{
    #region gcse_dxIconCombo
	#region gcse_dxIconComboControl
    [ToolboxItem(true)]
    [DesignerCategory("Code")]
    public class ciDoacheIconCombo : ROCOFSizeableUserControl
    {
		/// <summary>
		/// Image source for the editor; items refer to it by index, and images are appended on
		/// every rebuild.
		/// </summary>
		private ImageList imageList;
		private bool m_AddEditedControlValues = false;
		private List<ciSymbolForIconCombo> m_Items;
		private System.ComponentModel.IContainer components = null;
		private ImageComboBoxEdit iconCombo;
    #region Constructors
        public ciDoacheIconCombo()
        {
            InitializeComponent();

             imageList = new ImageList();

            iconCombo.SelectedValueChanged += OnEditValueChanged;
            // Items store image indices into this list, so it has to be attached before any item
            // is shown.
            iconCombo.Properties.SmallImages = imageList;
        }
    #endregion

    #region Properties
        [Category("Melvemex"), Browsable(false), Description("The value"), DefaultValue(null)]
        public override object ControlValue
		{
            get 
		    {
			    if (!DesignMode)
			    {
					// Returns the Value of the chosen ImageComboBoxItem, which is the symbol
					// object or the placeholder, and null when nothing is selected.
					if (!(iconCombo.SelectedItem is ImageComboBoxItem))
						return null;
                    return (iconCombo.SelectedItem as ImageComboBoxItem).Value;
                }
                return null;
            }
            set 
		    {
				// Selects by comparing each item's Value with the given value. The loop does not
				// stop at a match, so the last match wins, and with no match the selection stays
				// as it was.
				for (int i = 0; i < iconCombo.Properties.Items.Count; i++)
				{
					if (iconCombo.Properties.Items[i].Value.Equals(value))
						iconCombo.SelectedIndex = i;
                }
            }
        }

        [Category("Melvemex"), Browsable(true), DefaultValue(false), Description("Set this property to true in order to add the values of the EditedObects to the items in the ComboBox.")]
        public bool AddEditedObjectsValues
		{
			get { return m_AddEditedControlValues; }
			set
			{
				if (m_AddEditedControlValues != value)
				{
					m_AddEditedControlValues = value;
					OnSourceChanged();
				}
			}
        }
    #endregion

    #region OnSourceChanged
        protected override void OnSourceChanged()
        {
            if ((EditedObjects != null) && (EditMemberPath != null))
            {
                // Fill the combo with the items
                iconCombo.Properties.Items.Clear();
                if (MultipleItems.HaveDifferentValues)
                {
                    imageList.Images.Add(MultipleValues.Instance.ComboImage);
                    // Count - 1 is the index of the image just appended; for example, if the list
                    // already holds 3 images, the placeholder's image gets index 3.
                    var comboItem = new ImageComboBoxItem(MultipleValues.Instance.ComboDescription, MultipleValues.Instance, imageList.Images.Count - 1);
				    iconCombo.Properties.Items.Add(comboItem);
			    }
			    if (Items != null)
			    {
				    foreach (ciSymbolForIconCombo symbol in Items)
				    {
					    imageList.Images.Add(symbol.ComboImage);
                        var comboItem = new ImageComboBoxItem(symbol.ComboDescription, symbol, imageList.Images.Count - 1);
					    iconCombo.Properties.Items.Add(comboItem);
				    }
			    }

			    // Add the values of the controls to the items if AddEdiedControlValues is true
			    if (AddEditedObjectsValues)
			    {
				    foreach (object diffValue in MultipleItems.DifferentValues)
				    {
                        // Only values that are symbols are added; anything else fails the cast and
                        // is skipped.
                        ciSymbolForIconCombo value = diffValue as ciSymbolForIconCombo;
                        if (value != null)
                        {
    					    // Check if the value is already in the Items list
						    if ((Items == null) || (!Items.Contains(value)))
						    {
							    imageList.Images.Add(value.ComboImage);
                                var comboItem = new ImageComboBoxItem(value.ComboDescription, value,imageList.Images.Count - 1);
                                iconCombo.Properties.Items.Add(comboItem);
                            }
                        }
                    }
                }

				// Set the current value
				for (int i = 0; i < iconCombo.Properties.Items.Count; i++)
				{
					ImageComboBoxItem cbItem = iconCombo.Properties.Items[i];
					// Matches the shared value when all objects agree, otherwise the placeholder
					// item, which exists only if HaveDifferentValues added it above.
					if ((MultipleItems.HaveSameValue && object.Equals(MultipleItems.SameValue, cbItem.Value)) ||
						((!MultipleItems.HaveSameValue) && (MultipleValues.Instance.Equals(cbItem.Value))))
					{
						try
						{
							// The handler is detached so that selecting the current value from
							// code is not reported as a user edit; finally reattaches it even if
							// setting the index throws.
							iconCombo.SelectedValueChanged -= OnEditValueChanged;
							iconCombo.SelectedIndex = i;
						}
						finally
						{
							iconCombo.SelectedValueChanged += OnEditValueChanged;
						}
					}
				}
			}
        }
    #endregion

    #region Properties

        /// <summary>
        /// A list containing the items for the ComboBox
        /// </summary>
		public List<ciSymbolForIconCombo> Items
        {
            get { return m_Items; }
            set 
		    {
                if (m_Items != value)
                {
                    m_Items = value;
                    // Only a new list reference rebuilds the editor; changing the existing list in
                    // place does not.
                    if (!DesignMode)
                        OnSourceChanged();
                }
            }
        }
    #endregion

    #region Events

        /// <summary>
        /// This method is called, when the user edits the Control.
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="e"></param>
        private void OnEditValueChanged(object origin, System.EventArgs e)
        {
            try
            {
                // Exceptions go to the shared handler instead of escaping the editor's event.
                base.onEdited(e);
            }
            catch (Exception ex)
		    {
			Melvemex.Shared.General.UserinterfaceLayer.ExceptionHandling.ExceptionHandler.HandleException(ex);
		    }	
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
            this.iconCombo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.iconCombo.Properties)).BeginInit();
            this.SuspendLayout();
            this.iconCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconCombo.Location = new System.Drawing.Point(0, 0);
            this.iconCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.iconCombo.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.iconCombo.Size = new System.Drawing.Size(150, 20);
            this.iconCombo.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.iconCombo);
            this.Size = new System.Drawing.Size(150, 21);
            ((System.ComponentModel.ISupportInitialize)(this.iconCombo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
	}
	#endregion
    #endregion
}
