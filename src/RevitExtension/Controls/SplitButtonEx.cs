/*
 * Combines a main button and a narrow arrow button, docked to its right, into one split button
 * whose arrow owns a context menu. The constructor wires the arrow's popup events to handlers.
 * They swap the arrow image between down and up, place the menu below the control, and re-raise
 * ItemClicked, DropDownOpened and DropDownClosed from this control. Each handler sends exceptions
 * to ErrorReporter instead of letting them escape. Appearance properties forward to one or both
 * inner buttons. A click on the main button raises ActionClicked if it has subscribers, otherwise
 * clicks the menu item at DefaultMenuItemIndex, otherwise performs a click on the arrow button.
 */
namespace RevitExtension.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SplitButtonEx : UserControl, IDisposable
    {
        private IContainer components;
        private DorriZo.Controls.DropDownMenuButton popupButton;
        private Button actionButton;
        private ContextMenuStrip contextMenu;

        public event ToolStripItemClickedEventHandler ItemClicked;

        public event EventHandler DropDownOpened;

        public event ToolStripDropDownClosedEventHandler DropDownClosed;

        public event EventHandler ActionClicked;

        public SplitButtonEx()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            InitializeComponent();
            popupButton.SetClickedItemToText = false;
            popupButton.BeforePopup += OnPopupButtonPopupLocating;
            popupButton.ItemClicked += OnPopupButtonItemClicked;
            popupButton.PopupOpened += OnPopupButtonDropDownOpened;
            popupButton.PopupClosed += OnPopupButtonDropDownClosed;
            // These run after InitializeComponent, so they replace the designer's ArrowDownMenu
            // image and MiddleRight alignment.
            popupButton.Image = Melvemex.Shared.General.UserinterfaceLayer.Resources.ALULImages16x16.ArrowDownSmall;
            popupButton.ImageAlign = ContentAlignment.MiddleCenter;
            popupButton.Text = string.Empty;
        }

        public ContextMenuStrip DropDownMenu
        {
            get { return popupButton.PopupMenu; }
            set { popupButton.PopupMenu = value; }
        }

        /// <summary>
        /// The getter reads only the arrow button, so a style set directly on ActionButton is not
        /// reflected here.
        /// </summary>
        public FlatStyle FlatStyle
        {
            get { return popupButton.FlatStyle; }
            set
            {
                popupButton.FlatStyle = value;
                actionButton.FlatStyle = value;
            }
        }

        /// <summary>
        /// The getter returns the arrow's own appearance object. The setter copies values into both
        /// buttons, because a button's FlatAppearance cannot be replaced, only edited.
        /// </summary>
        public FlatButtonAppearance FlatAppearance
        {
            get { return popupButton.FlatAppearance; }
            set
            {
                CopyFlatAppearance(popupButton.FlatAppearance, value);
                CopyFlatAppearance(actionButton.FlatAppearance, value);
            }
        }

        public Image Image
        {
            get { return actionButton.Image; }
            set { actionButton.Image = value; }
        }

        public ContentAlignment ImageAlign
        {
            get { return actionButton.ImageAlign; }
            set { actionButton.ImageAlign = value; }
        }

        public int ImageIndex
        {
            get { return actionButton.ImageIndex; }
            set { actionButton.ImageIndex = value; }
        }

        public ImageList ImageList
        {
            get { return actionButton.ImageList; }
            set { actionButton.ImageList = value; }
        }

        public string ImageKey
        {
            get { return actionButton.ImageKey; }
            set { actionButton.ImageKey = value; }
        }

        /// <summary>
        /// Reads and writes the action button's text, not the user control's own text.
        /// </summary>
        public string Text
        {
            get { return actionButton.Text; }
            set { actionButton.Text = value; }
        }

        /// <summary>
        /// -1, the designer value, means no default item; GetDefaultMenuItem treats any index
        /// outside the menu's item range the same way.
        /// </summary>
        public int DefaultMenuItemIndex
        {
            get { return popupButton.DefaultMenuItemIndex; }
            set { popupButton.DefaultMenuItemIndex = value; }
        }

        public Button ActionButton
        {
            get { return actionButton; }
        }

        public Button PopupButton
        {
            get { return popupButton; }
        }

        private void CopyFlatAppearance(FlatButtonAppearance target, FlatButtonAppearance source)
        {
            target.BorderColor = source.BorderColor;
            target.BorderSize = source.BorderSize;
            target.CheckedBackColor = source.CheckedBackColor;
            target.MouseDownBackColor = source.MouseDownBackColor;
            target.MouseOverBackColor = source.MouseOverBackColor;
        }

        private void OnPopupButtonDropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // The up arrow marks the open state; OnPopupButtonDropDownClosed restores the down
                // arrow.
                popupButton.Image = Melvemex.Shared.General.UserinterfaceLayer.Resources.ALULImages16x16.ArrowUpSmall;
                if (DropDownOpened != null)
                {
                    DropDownOpened(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
        }

        private void OnPopupButtonItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (ItemClicked != null)
                {
                    ItemClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
        }

        private void OnPopupButtonDropDownClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                popupButton.Image = Melvemex.Shared.General.UserinterfaceLayer.Resources.ALULImages16x16.ArrowDownSmall;
                if (DropDownClosed != null)
                {
                    DropDownClosed(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
        }

        private void OnPopupButtonPopupLocating(object sender, DorriZo.Controls.BeforePopupEventArgs e)
        {
            try
            {
                // With the designer layout, arrow X = 82 and Height = 23 give (-82, 24). Negating
                // the arrow's offset lines the menu up with the control's left edge, and Height +
                // 1 puts it one pixel below the control.
                e.Location = new Point(popupButton.Location.X * -1, Height + 1);
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
        }

        private void OnActionButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Looked up first even though it is used only when ActionClicked has no
                // subscribers.
                ToolStripItem toolStripItem = GetDefaultMenuItem();

                // Precedence is subscribers, then the default menu item, then the arrow. With no
                // menu at all, the click does nothing.
                if (ActionClicked != null)
                {
                    ActionClicked(sender, e);
                }
                else if (toolStripItem != null)
                {
                    toolStripItem.PerformClick();
                }
                else if (popupButton.PopupMenu != null)
                {
                    popupButton.PerformClick();
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
        }

        private ToolStripItem GetDefaultMenuItem()
        {
            if (popupButton.PopupMenu == null)
            {
                return null;
            }

            // Example: with 3 menu items, index 2 returns the third item, while 3 or -1 returns
            // null.
            if (DefaultMenuItemIndex > -1 && DefaultMenuItemIndex < popupButton.PopupMenu.Items.Count)
            {
                return popupButton.PopupMenu.Items[DefaultMenuItemIndex];
            }

            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns contextMenu, since the menu was created with that container, so this
            // disposes the menu. The two buttons sit in Controls and are disposed by the base
            // class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// actionButton is added before popupButton, so docking gives the right-docked arrow its 14
        /// pixels first and the filled action button the remaining 82 of the 96-pixel width.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SplitButtonEx));
            popupButton = new DorriZo.Controls.DropDownMenuButton();
            contextMenu = new ContextMenuStrip(components);
            actionButton = new Button();
            SuspendLayout();
            //
            // popupButton
            //
            popupButton.DefaultMenuItemIndex = -1;
            popupButton.Dock = DockStyle.Right;
            popupButton.Image = Melvemex.Shared.General.UserinterfaceLayer.Resources.ALULImages16x16.ArrowDownMenu;
            popupButton.ImageAlign = ContentAlignment.MiddleRight;
            popupButton.Location = new Point(82, 0);
            popupButton.Margin = new Padding(0);
            popupButton.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168872);
            popupButton.PopupMenu = contextMenu;
            popupButton.Size = new Size(14, 23);
            popupButton.TabIndex = 1;
            popupButton.UseVisualStyleBackColor = true;
            //
            // contextMenu
            //
            contextMenu.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168892);
            contextMenu.Size = new Size(61, 4);
            //
            // actionButton
            //
            actionButton.Dock = DockStyle.Fill;
            actionButton.Location = new Point(0, 0);
            actionButton.Margin = new Padding(0);
            actionButton.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168930);
            actionButton.Size = new Size(82, 23);
            actionButton.TabIndex = 0;
            actionButton.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168952);
            actionButton.UseVisualStyleBackColor = true;
            actionButton.Click += OnActionButtonClick;
            //
            // SplitButtonEx
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(actionButton);
            Controls.Add(popupButton);
            Margin = new Padding(0);
            Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168970);
            Size = new Size(96, 23);
            ResumeLayout(false);
        }
    }
}
