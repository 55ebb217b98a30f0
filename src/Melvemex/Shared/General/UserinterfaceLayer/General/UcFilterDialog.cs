/*
 * Implements a filter editor dialog that turns a list of filter items (object type, property,
 * action, values, negation) joined by one AND/OR choice into an expression tree stored in a DTO,
 * and reads such a tree back. Loading goes through LoadFromDTO into FilterItems, UpdateData(false)
 * copies the name and sharing into the controls and rebuilds one item control per item, and
 * UpdateData(true) copies the controls back before SaveToDTO writes the tree. Adding or removing
 * an item changes FilterItems and posts a registered window message, and WndProc then rebuilds
 * every item control from FilterItems. Subclasses must override the DTO access methods and
 * GetFilterItemControlType, because the base versions throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.ExpressionSystem;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using Melvemex.Shared.General.UserinterfaceLayer.Form;
using Melvemex.Shared.General.UserinterfaceLayer.Object;

namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
	public class UcFilterDialog : SimpleModelDialog
	{
		/// <summary>
		/// Upper bound on visible rows and on items: the add button of every item control is
		/// disabled once this many items exist.
		/// </summary>
		private const int MAXITEMS = 8;
		/// <summary>
		/// Lower bound on the rows the expression area is sized for, even when fewer items exist.
		/// </summary>
		private const int MINITEMS = 3;

		/// <summary>
		/// Registered message that WndProc answers by rebuilding the item controls; posted by the
		/// add and remove handlers.
		/// </summary>
		private Win32.WM MessageId;
		/// <summary>
		/// Vertical space below the expressions group box, plus 5, taken from the designer layout
		/// in the constructor and reused when the dialog height is recomputed.
		/// </summary>
		private int FInsertSizeY;
		/// <summary>
		/// Set only from the last item change (and reset in DoLoad); the OK button is enabled only
		/// when this is true and the name is not blank.
		/// </summary>
		private bool EnabledOK;
		/// <summary>
		/// For each filter item, there is a control in FilterItemControls.
		/// </summary>
		protected List<FilterItemControl> FilterItemControls;
		/// <summary>
		/// The id and version fields below start at -1 in the constructor, meaning nothing has been
		/// loaded.
		/// </summary>
		private int FNamedExpressionId;
		private int FNamedExpressionVersion;
		private int FExpressionReferenceId;
		private int FExpressionReferenceVersion;
		private string FFilterName;
		private int FUserAccountId;
		private int FModuleId;
		private GeneralFilterType FFilterType;
        /// <summary>
        /// Contains the filter data during the lifetime of this form.
        /// </summary>
        private FilterItemTable FFilterItemTable;

        /// <summary>
        /// Designer container; the tooltip is created with it so Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Declares the label control of a model given information.
		/// </summary>
		protected Label FLLabel;
		/// <summary>
		/// Declares the text box control of a model given information.
		/// </summary>
		protected TextBox FNameTextBox;
		/// <summary>
		/// Declares the group box control of a model given information.
		/// </summary>
		protected GroupBox gbExpressions;
		/// <summary>
		/// Declares the label control of a model given information.
		/// </summary>
		protected Label lbLogic;
		/// <summary>
		/// Declares the label control of a model given information.
		/// </summary>
		protected Label lbExpressions;
		/// <summary>
		/// Declares the scrollable control of a model given information.
		/// </summary>
		protected ScrollableControl ExpressionsScrollableControl;
		/// <summary>
		/// Declares the combo box control of a model given information.
		/// </summary>
		protected ComboBox cbAndOr;
		/// <summary>
		/// Declares the group box control of a model given information.
		/// </summary>
		protected GroupBox gbSharing;
		/// <summary>
		/// Declares the radio button control of a model given information.
		/// </summary>
		protected RadioButton rbPersonalFilter;
		/// <summary>
		/// Declares the radio button control of a model given information.
		/// </summary>
		protected RadioButton rbSharedFilter;
		ToolTip FLTooltip;



        #region Basistransferfunktionen
        /// <summary>
        /// Every method in this region throws here; a subclass must override each one to read or
        /// write its own DTO type before loading, saving or creating item controls works.
        /// </summary>
        protected virtual DTOReference GetUserAccountReference(DTO dto) {
			throw new NotImplementedException(SecTransString.SecTrans(175908));
		}
		protected virtual DTOReference GetModuleReference(DTO dto) {
			throw new NotImplementedException(SecTransString.SecTrans(176074));
		}
        protected virtual string GetFilterName(DTO dto) {
			throw new NotImplementedException(SecTransString.SecTrans(176230));
		}
		protected virtual DTOExpression GetRootExpression(DTO dto) {
			throw new NotImplementedException(SecTransString.SecTrans(176376));
		}
		protected virtual GeneralFilterType GetFilterType(DTO dto) {
			throw new NotImplementedException(SecTransString.SecTrans(176540));
		}

		protected virtual void SaveUserAccountReference(DTO dto) {
			throw new NotImplementedException(SecTransString.SecTrans(176686));
		}
		protected virtual void SaveModuleReference(DTO dto) {
			throw new NotImplementedException(SecTransString.SecTrans(176850));
		}
		protected virtual void SaveRootExpression(DTO dto,DTO dto2) {
			throw new NotImplementedException(SecTransString.SecTrans(177004));
		}
		protected virtual void SaveFilterProperties(DTO dto) {
			throw new NotImplementedException(SecTransString.SecTrans(177166));
		}
		protected virtual Type GetFilterItemControlType() {
			throw new NotImplementedException(SecTransString.SecTrans(177310));
		}
        #endregion

        public int NamedExpressionId {
			get { return FNamedExpressionId; }
			set { FNamedExpressionId = value;}
		}
		public int NamedExpressionVersion {
			get { return FNamedExpressionVersion; }
			set { FNamedExpressionVersion = value;}
		}
		public int ExpressionReferenceId {
			get { return FExpressionReferenceId; }
			// The caption depends on whether the id is -1 (no stored root expression) or a real
			// id, so setting the id also refreshes the title.
			set { 
				FExpressionReferenceId = value;
				base.Text = Translator.Translate(ExpressionReferenceId == -1 ? 1095500423 : 1095500416);
			}
		}
		public int ExpressionReferenceVersion {
			get { return FExpressionReferenceVersion; }
			set { FExpressionReferenceVersion = value;}
		}
		private bool FilterPropertiesChanged {
            // Forwards to the table's own Changed flag, so replacing FilterItems also replaces the
            // flag being read.
            get { return FilterItems.Changed; }
            set { FilterItems.Changed = value; }
        }
        public String FilterName {
			get { return FFilterName; }
			set { FFilterName = value;}
		}
		public int UserAccountId {
			get { return FUserAccountId; }
			set { FUserAccountId = value;}
		}
		public int ModuleId {
			get { return FModuleId; }
			set { FModuleId = value; }
		}
		public GeneralFilterType FilterType {
			get { return FFilterType; }
			set { FFilterType = value; }
		}

		public FilterItemTable FilterItems {
			// Created on first access, so callers never see null; LoadFilterFromDTO replaces it
			// with a fresh table.
			get { 
				if (FFilterItemTable == null)
					FFilterItemTable = new FilterItemTable();
				return FFilterItemTable;
			}
			set {
				FFilterItemTable = value; 
			}
		}

        /// <summary>
        /// FormEnvironment is initialized before the window message is registered and the designer
        /// controls exist; the id fields are set to -1 before InitializeComponent.
        /// </summary>
        public UcFilterDialog() : base() {
			FormEnvironment.Initialize();
			MessageId = Win32.RegisterWindowMessage(SecTransString.SecTrans(177476));
			FilterItemControls = new List<FilterItemControl>();

			FNamedExpressionId = -1;
			FNamedExpressionVersion = -1;
			FExpressionReferenceId = -1;
			FExpressionReferenceVersion = -1;
			FFilterName = string.Empty;
			FUserAccountId = -1;
			FModuleId = -1;

			InitializeComponent();

			// EnabledOK is still false here, so the OK button starts disabled whatever the name
			// holds.
			okButton.Enabled = EnabledOK && !string.IsNullOrEmpty(FNameTextBox.Text.Trim());
			// setting global some form properties

			FInsertSizeY = Height - gbExpressions.Top - gbExpressions.Height + 5;

			this.ShowIcon = false;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
		}
		

		/// <summary>
		/// Runs base translation first, then replaces designer texts; the two combo entries are
		/// added in this order because index 0 stands for AND and index 1 for OR everywhere else in
		/// the dialog.
		/// </summary>
		protected override void TranslateForm() {
			base.TranslateForm();

			base.Text = Translator.Translate(ExpressionReferenceId == -1 ? 1095500423 : 1095500416);

			cbAndOr.Items.Clear();
			cbAndOr.Items.Add(Translator.Translate(1095500589));
			cbAndOr.Items.Add(Translator.Translate(1095500590));

			gbSharing.Text = Translator.Translate(1095500597);
			this.rbPersonalFilter.Text = Translator.Translate(1095500595);
			this.rbSharedFilter.Text = Translator.Translate(1095500596);
			this.FLLabel.Text = Translator.Translate(1095500594);
			this.gbExpressions.Text = Translator.Translate(1095500591);
			this.lbLogic.Text = Translator.Translate(1095500593);
			this.lbExpressions.Text = Translator.Translate(1095500592);
			
			// Translated label widths differ, so the combo and second label are placed after the
			// text is set, 5 pixels apart.
			cbAndOr.Left = lbLogic.Left + lbLogic.Width +5;
			lbExpressions.Left = cbAndOr.Left + cbAndOr.Width +5;
		}

		/// <summary>
		/// Builds an item control by reflection from the subclass type, preferring a constructor
		/// taking a Control parent and falling back to a parameterless one; if neither exists the
		/// result is null and only DebugCheck reports it.
		/// </summary>
		protected virtual FilterItemControl CreateFilterItemControl(Control controlParent){
			Type FilterItemControlType = GetFilterItemControlType();
			DebugCheck.Assigned(FilterItemControlType);
			DebugCheck.True(FilterItemControlType.IsSubclassOf(typeof(FilterItemControl)));
			System.Reflection.ConstructorInfo ci = FilterItemControlType.GetConstructor(new Type[]{typeof(Control)});
			FilterItemControl result = null;
			if (ci != null) {
				result = ci.Invoke(new object[]{ controlParent }) as FilterItemControl;
			} else {
				ci = FilterItemControlType.GetConstructor(new Type[]{});
				if (ci != null) {
					result = ci.Invoke(new object[]{}) as FilterItemControl;
				}
			}
			DebugCheck.Assigned(result);
			return result;
		}

		protected override void WndProc(ref Message msg) {
			// Every message except the registered one goes to the base handler; the registered one
			// triggers a rebuild and any exception is passed to the handler instead of escaping
			// the message loop.
			if (msg.Msg != (int)MessageId)
				base.WndProc(ref msg);
			else
				try {
                    RebuildFilterItemControls();
				} catch (Exception e) {
					ExceptionHandler.HandleException(e);
				}

		}

        /// <summary>
        /// With performLogic true the controls are read into fields and items and the base save
        /// logic runs; with false the fields are pushed into the controls and the item controls are
        /// rebuilt.
        /// </summary>
        public override bool UpdateData(bool performLogic) {
			bool result = true;
			if (performLogic) {
                // Reads the trimmed name into FFilterName with the limits 1 and 250.
                DataValidation.GetString(FNameTextBox,1,250,ref FFilterName);
				FilterType = rbPersonalFilter.Checked ? GeneralFilterType.Personal : GeneralFilterType.Shared;
                // Item controls are copied back and the base save logic runs on every OK, so a new
                // name or sharing and edits not yet in the items are saved too.
                UpdateFilterItems();
                result=base.UpdateData(performLogic);
			}
			else {
                DataAssignment.SetString(FNameTextBox,Translator.Instance().Translate(FFilterName));
				rbPersonalFilter.Checked = FilterType == GeneralFilterType.Personal;
				rbSharedFilter.Checked = FilterType == GeneralFilterType.Shared;

                RebuildFilterItemControls();
            }
			return result;
        }

        /// <summary>
        /// Rebuilds every item control from FilterItems under LockWindowUpdate, so the dialog does
        /// not redraw while controls are removed and recreated; the finally block always unlocks,
        /// even if creation throws.
        /// </summary>
        public void RebuildFilterItemControls() {
			Win32.LockWindowUpdate(this.Handle);
			try {
				FilterItemControls.Clear();
				ExpressionsScrollableControl.Controls.Clear();
				// An empty table gets one blank item, so the dialog always shows at least one row;
				// this also changes FilterItems itself.
				if (FilterItems.Items.Count == 0)
					FilterItems.Items.Add(new FilterItem());
				//creating the controls for each FilterItem
				for (int i = 0; i < FilterItems.Items.Count; i++) {
					FilterItemControl newFilterItemControl = CreateFilterItemControl(this);
					// Each control is stacked at i times its own height and bound to the item at
					// the same index, so control order matches item order.
					newFilterItemControl.Name = SecTransString.SecTrans(177542) + i.ToString();
					newFilterItemControl.Parent = ExpressionsScrollableControl;
					newFilterItemControl.Top = i * newFilterItemControl.Height;
					newFilterItemControl.FilterItem = FilterItems.Items[i];
					newFilterItemControl.Add += new EventHandler(FilterItemControlAdd);
					newFilterItemControl.AddRemoveHandler(new EventHandler(FilterItemControlRemove));
					newFilterItemControl.AddChangeHandler(new EventHandler(FilterItemControlChange));
					newFilterItemControl.UpdateForm(false);
					// Delete is disabled when only one item exists, add is disabled at MAXITEMS
					// items.
					newFilterItemControl.EnabledDelete = FilterItems.Items.Count > 1;
					newFilterItemControl.EnabledAdd = FilterItems.Items.Count < MAXITEMS;
					//Setting the width of the control because of the anchors.
					newFilterItemControl.Width = ExpressionsScrollableControl.Width - 10;
					newFilterItemControl.AdjustLayout();					
					FilterItemControls.Add(newFilterItemControl);

					// Sizing uses the first control's height. Example: 1 item gives Max(3,1)=3
					// rows, 5 items give 5 rows, 10 items give Min(8,10)=8 rows; the scroll area
					// is rows times control height and the group box and dialog grow around it.
					if (i == 0) {
						//only resizing when first item is created
						int growItems = Math.Max(MINITEMS, FilterItems.Items.Count);
						int maxItems = Math.Min(MAXITEMS, growItems);
						this.Height = (gbExpressions.Top + ExpressionsScrollableControl.Top + FInsertSizeY) + maxItems * newFilterItemControl.Height + 3;
						gbExpressions.Height = ExpressionsScrollableControl.Top + maxItems * newFilterItemControl.Height + 3;
						ExpressionsScrollableControl.Height = maxItems * newFilterItemControl.Height;
					}
				}
				
				cbAndOr.SelectedIndex = FilterItems.IsAnd ? 0 : 1;

				// DPI-dependent extra height; for example a factor of 1.25 gives 15 pixels, 1.5
				// gives 18.
				int maxExpressionItems = (int)(SelectByDpi(1.25, 1.5) * 12);
				// Minimum and maximum height are set to the same value and the height to it, so
				// the user can only resize the dialog horizontally.
				MinimumSize = new System.Drawing.Size(MinimumSize.Width, gbExpressions.Top + gbExpressions.Height + 5 + cancelButton.Height + 7 + 1 * 34 + maxExpressionItems);
				MaximumSize = new System.Drawing.Size(MaximumSize.Width, gbExpressions.Top + gbExpressions.Height + 5 + cancelButton.Height + 7 + 1 * 34 + maxExpressionItems);
				Height = MinimumSize.Height;

			} finally {
				Win32.LockWindowUpdate(new IntPtr(0));
			}
        }

        /// <summary>
        /// The sender is the FilterItem, not the control. The new item copies negation, object
        /// type, property and action but no values, and goes right after the sender; an unknown
        /// sender appends it. Example: items [A,B], add from A inserts at index 1, giving
        /// [A,new,B].
        /// </summary>
        protected void FilterItemControlAdd(object sender, EventArgs e) {
            try {
                if (sender is FilterItem) {
                    // adding filter item
                    // search filter item
                    FilterItem prevFilterItem = sender as FilterItem;
                    int prevIndex = FilterItems.Items.IndexOf(prevFilterItem);
                    FilterItem newFilterItem = new FilterItem();
                    newFilterItem.Not = prevFilterItem.Not;
                    newFilterItem.ObjectType = prevFilterItem.ObjectType;
                    newFilterItem.ObjectProperty = prevFilterItem.ObjectProperty;
                    newFilterItem.Action = prevFilterItem.Action;
                    FilterItems.Items.Insert(prevIndex == -1 ? FilterItems.Items.Count : prevIndex + 1, newFilterItem);
                    // The rebuild is posted instead of run here because it clears all item
                    // controls, including the one whose event is still running.
                    Win32.PostMessage(this.Handle, MessageId, new IntPtr(0), new IntPtr(0));
                }
            } catch (Exception excep) {
                ExceptionHandler.HandleException(excep);
            }
        }

        protected void FilterItemControlRemove(object sender, EventArgs e) {
            try {
                if (sender is FilterItem) {
                    // removing filter item
                    FilterItems.Items.Remove(sender as FilterItem);
                    Win32.PostMessage(this.Handle, MessageId, new IntPtr(0), new IntPtr(0));
                }
            } catch (Exception excep) {
                ExceptionHandler.HandleException(excep);
            }
        }

        /// <summary>
        /// EnabledOK reflects only the item that changed last: a non-empty property enables OK
        /// (with a non-blank name) even if other items are incomplete.
        /// </summary>
        protected virtual void FilterItemControlChange(object sender, EventArgs e) {
            try {
                if (sender is FilterItem) {
                    // item changed
                    EnabledOK = (sender as FilterItem).ObjectProperty != string.Empty;
                    okButton.Enabled = EnabledOK && FNameTextBox.Text.Trim() != string.Empty;
                }
            } catch (Exception excep) {
                ExceptionHandler.HandleException(excep);
            }
        }

        /// <summary>
        /// Copies each control's edits into its bound FilterItem; relies on FilterItemControls
        /// matching the current items, as kept by RebuildFilterItemControls.
        /// </summary>
        protected void UpdateFilterItems() {
            // update filter items
            for (int i = 0; i <= FilterItemControls.Count - 1; i++) {
                FilterItemControls[i].ApplyToFilterItem();
            }
        }

        public override void SaveToDTO(DTO dto) {
			base.SaveToDTO(dto);
			SaveFilterToDTO(dto);
		}
		public override void LoadFromDTO(DTO dto) {
			base.LoadFromDTO(dto);
			LoadFilterFromDTO(dto);
		}

		/// <summary>
		/// Writes the tree root(AND or OR) -&gt; per item a Not or NoOp composite -&gt; one
		/// comparison composite holding [variable, constant]; each child points back to its parent
		/// through a soft reference.
		/// </summary>
		private void SaveFilterToDTO(DTO dto) {
			DebugCheck.Assigned(dto);
			DTOCompositeExpression compositeExpr;

			SaveFilterProperties(dto);
			SaveUserAccountReference(dto);
			SaveModuleReference(dto);
			DTOCompositeExpression and = new DTOCompositeExpression();
			and.Operator = FilterItems.IsAnd ? ECompositeOperator.And : ECompositeOperator.Or;


			for (int i = 0; i <= FilterItems.Items.Count - 1; i++) {
				DTOCompositeExpression not = new DTOCompositeExpression();
				// A non-negated item still gets a NoOp wrapper, so every item has the same
				// two-level shape that LoadFilterFromDTO expects.
				not.Operator = FilterItems.Items[i].Not ? ECompositeOperator.Not : ECompositeOperator.NoOp;

				DTOVariableExpression obj = new DTOVariableExpression();
				// The variable name joins object type and property with Type.Delimiter ('.'), e.g.
				// "Order" and "Amount" give "Order.Amount", which the loader splits at '.'.
				obj.Name = FilterItems.Items[i].ObjectType + Type.Delimiter + FilterItems.Items[i].ObjectProperty;
				compositeExpr = new DTOCompositeExpression();
				compositeExpr.Operator = FilterItems.Items[i].Action.GetCompositeOperator();
				// Items whose action yields NoOp are not added to the root at all, so they vanish
				// on save and do not come back on load.
				if (compositeExpr.Operator != ECompositeOperator.NoOp) {
                    //Adding variable and DTOConstantExpression(s) to compositeExpression
                    obj.DTOCompositeExpressionReference = new SoftDTOReference(compositeExpr);
                    compositeExpr.ExpressionCollection.Add(new SoftDTOReference(obj));
                    DTOConstantExpression val = new DTOConstantExpression();
                    val.Value = FilterItems.Items[i].Value1;
                    val.DTOCompositeExpressionReference = new SoftDTOReference(compositeExpr);
                    compositeExpr.ExpressionCollection.Add(new SoftDTOReference(val));
                    compositeExpr.DTOCompositeExpressionReference = new SoftDTOReference(not);
                    not.ExpressionCollection.Add(new SoftDTOReference(compositeExpr));

					//when "between" is used, a second expression holds the second value
					if (FilterItems.Items[i].Action.FilterAction == GeneralFilterActionEnum.Between) {
						compositeExpr = new DTOCompositeExpression();
						obj = new DTOVariableExpression();

						obj.Name = FilterItems.Items[i].ObjectType + SecTransString.SecTrans(7324) + FilterItems.Items[i].ObjectProperty;
						compositeExpr.Operator = ECompositeOperator.And;
						obj.DTOCompositeExpressionReference = new SoftDTOReference(compositeExpr);
						compositeExpr.ExpressionCollection.Add(new SoftDTOReference(obj));
						val = new DTOConstantExpression();
						val.Value = FilterItems.Items[i].Value2;
						val.DTOCompositeExpressionReference = new SoftDTOReference(compositeExpr);
						compositeExpr.ExpressionCollection.Add(new SoftDTOReference(val));
						compositeExpr.DTOCompositeExpressionReference = new SoftDTOReference(not);
						not.ExpressionCollection.Add(new SoftDTOReference(compositeExpr));
					}
					not.DTOCompositeExpressionReference = new SoftDTOReference(and);
					and.ExpressionCollection.Add(new SoftDTOReference(not));
				}
			}			

			// The root carries the stored expression id and version (-1 when none was loaded) and
			// a back reference to the owning DTO before the subclass stores it.
			and.DTONamedExpressionReference = new SoftDTOReference(dto);
			and.Id = ExpressionReferenceId;
			and.Version = ExpressionReferenceVersion;
			SaveRootExpression(dto, and);
		}

		/// <summary>
		/// Rebuilds FilterItems from the tree written by SaveFilterToDTO; the casts assume that
		/// shape and fail on a tree of another form.
		/// </summary>
		private void LoadFilterFromDTO(DTO dto) {
			DebugCheck.Assigned(dto);

			FilterItems = new FilterItemTable();

			FilterName = GetFilterName(dto);
			FilterType = GetFilterType(dto);
			NamedExpressionId = dto.Id;
			NamedExpressionVersion = dto.Version;

			DTOReference userRef = GetUserAccountReference(dto);
			if (userRef != null) {
				UserAccountId = userRef.Id;
			}

			DTOReference moduleRef = GetModuleReference(dto);
			if (moduleRef != null) {
				ModuleId = moduleRef.Id;
			}

			DTOExpression rootExpr = GetRootExpression(dto);
			if (rootExpr != null) {
				ExpressionReferenceId = rootExpr.Id;
				ExpressionReferenceVersion = rootExpr.Version;

				DTOCompositeExpression compositeExpr = rootExpr as DTOCompositeExpression;
				// Any root operator other than And is read as OR.
				FilterItems.IsAnd = compositeExpr.Operator == ECompositeOperator.And;
				for (int i = 0; i <= compositeExpr.ExpressionCollection.Count - 1; i++) {
					DTOCompositeExpression secCompositeExpr = (compositeExpr.ExpressionCollection[i] as SoftDTOReference).DTOInstance as DTOCompositeExpression;
					FilterItem filterItem = new FilterItem();
					filterItem.Not = secCompositeExpr.Operator == ECompositeOperator.Not;
					// A wrapper with no children adds no item; a first comparison without exactly
					// two children still adds an item with only Not set.
					if (secCompositeExpr.ExpressionCollection.Count > 0) {
						DTOCompositeExpression thirdCompositeExpression = (secCompositeExpr.ExpressionCollection[0] as SoftDTOReference).DTOInstance as DTOCompositeExpression;
						if (thirdCompositeExpression.ExpressionCollection.Count == 2) {
							DTOVariableExpression variableExpr = (thirdCompositeExpression.ExpressionCollection[0] as SoftDTOReference).DTOInstance as DTOVariableExpression;
							// Splits at '.', keeping the first two parts as type and property.
							filterItem.ObjectType = variableExpr.Name.Split(new char[] { '.' })[0];
							filterItem.ObjectProperty = variableExpr.Name.Split(new char[] { '.' })[1];

							DTOConstantExpression constExpr = (thirdCompositeExpression.ExpressionCollection[1] as SoftDTOReference).DTOInstance as DTOConstantExpression;
							filterItem.Action = GeneralFilterAction.Get(thirdCompositeExpression.Operator);
							// The data type is derived from the runtime type of the stored value,
							// so a null value throws here.
							filterItem.DataType = PropertyDataType.Get(constExpr.Value.GetType());
							filterItem.Value1 = constExpr.Value;
							// An And comparison is taken to hold the first half of a two-value
							// item, and the wrapper's second comparison supplies Value2.
							if (thirdCompositeExpression.Operator == ECompositeOperator.And) {
								thirdCompositeExpression = (secCompositeExpr.ExpressionCollection[1] as SoftDTOReference).DTOInstance as DTOCompositeExpression;

								if (thirdCompositeExpression.ExpressionCollection.Count == 2) {
									constExpr = (thirdCompositeExpression.ExpressionCollection[1] as SoftDTOReference).DTOInstance as DTOConstantExpression;
									filterItem.Value2 = constExpr.Value;
								}
							}
						}
						FilterItems.Items.Add(filterItem);

					}
				}
			}
			else {
				// Without a root the id goes back to -1, which also resets the caption through the
				// property setter.
				ExpressionReferenceId = -1;
				ExpressionReferenceVersion = 0;
			}
			// Loading fills FilterItems, which may mark it changed. Resetting the flag here means
			// the loaded table starts unchanged.
			FilterPropertiesChanged = false;
		}

		/// <summary>
		/// Keeps the expressions group box as wide as the sharing box and resizes each item control
		/// to the scroll area width minus 10, the same margin used in the rebuild.
		/// </summary>
		protected void ResizeFilterItemControls(object sender, EventArgs e) {
			gbExpressions.Width = gbSharing.Width;
			for (int i = 0; i <= FilterItemControls.Count - 1; i++) {
				FilterItemControl control = FilterItemControls[i];
				control.Width = ExpressionsScrollableControl.Width - 10;
				control.AdjustLayout();					
			}
		}
        /// <summary>
        /// A throwaway item control is created only to measure its width; the dialog's minimum and
        /// initial width are that width plus 35.
        /// </summary>
        protected override void DoLoad(object sender, EventArgs e) {
			FilterItemControl filterControl = CreateFilterItemControl(this);
			DebugCheck.Assigned(filterControl);
			//minimall width...
			this.MinimumSize = new System.Drawing.Size(filterControl.Width + 35, this.MinimumSize.Height);
			this.Width = filterControl.Width + 35;

			gbExpressions.Width = gbSharing.Width;
			// Cleared before base loading, so OK stays disabled until an item change reports a
			// property.
			EnabledOK = false;

			base.DoLoad(sender, e);
		}

		#region Events

		/// <summary>
		/// Handles the filter text changed
		/// </summary>
		/// <param name="sender">Std declared</param>
		/// <param name="e">Std declared</param>
		public virtual void NameTextBoxTextChanged(object sender, EventArgs e) {
			try {
				// Blank or whitespace-only names keep OK disabled regardless of the item state.
				okButton.Enabled = EnabledOK && FNameTextBox.Text.Trim() != "";
			}
			catch (Exception excep) {
				ExceptionHandler.HandleException(excep);
			}
        }

        private void PnlBaseDownResize(object sender, EventArgs e) {
            try {
                ResizeFilterItemControls(sender, e);
            } catch (Exception excep) {
                ExceptionHandler.HandleException(excep);
            }
        }

        private void AndOrComboBoxSelectionChangeCommitted(object sender, EventArgs e) {
            try {
                // Index 0 means AND, matching the order the combo is filled in TranslateForm.
                FilterItems.IsAnd = cbAndOr.SelectedIndex == 0;
            } catch (Exception excep) {
                ExceptionHandler.HandleException(excep);
            }
        }

        #endregion
        protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form Designer generierter Code

		/// <summary>
		/// Designer layout; the combo's English items and the label texts are replaced in
		/// TranslateForm, and the bottom panel's Resize event drives resizing of the item controls.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.FLLabel = new System.Windows.Forms.Label();
            this.FNameTextBox = new System.Windows.Forms.TextBox();
            this.gbExpressions = new System.Windows.Forms.GroupBox();
            this.lbLogic = new System.Windows.Forms.Label();
            this.lbExpressions = new System.Windows.Forms.Label();
            this.ExpressionsScrollableControl = new System.Windows.Forms.ScrollableControl();
            this.cbAndOr = new System.Windows.Forms.ComboBox();
            this.gbSharing = new System.Windows.Forms.GroupBox();
            this.rbPersonalFilter = new System.Windows.Forms.RadioButton();
            this.rbSharedFilter = new System.Windows.Forms.RadioButton();
            this.FLTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBaseDown.SuspendLayout();
            this.gbExpressions.SuspendLayout();
            this.gbSharing.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(3645, 7);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(3726, 6);
            // 
            // pnlBaseButton
            // 
            this.pnlBaseButton.Size = new System.Drawing.Size(813, 368);
            // 
            // pnlBaseDown
            // 
            this.pnlBaseDown.Location = new System.Drawing.Point(0, 368);
            this.pnlBaseDown.Size = new System.Drawing.Size(813, 33);
            this.pnlBaseDown.Resize += new System.EventHandler(this.PnlBaseDownResize);
            // 
            // FLLabel
            // 
            this.FLLabel.Location = new System.Drawing.Point(7, 11);
            this.FLLabel.Name = "FLLabel";
            this.FLLabel.Size = new System.Drawing.Size(41, 13);
            this.FLLabel.TabIndex = 2;
            this.FLLabel.Text = "Name";
            // 
            // FNameTextBox
            // 
            this.FNameTextBox.Location = new System.Drawing.Point(60, 7);
            this.FNameTextBox.Name = "FNameTextBox";
            this.FNameTextBox.Size = new System.Drawing.Size(261, 20);
            this.FNameTextBox.TabIndex = 0;
            this.FNameTextBox.TextChanged += new System.EventHandler(this.NameTextBoxTextChanged);
            // 
            // gbExpressions
            // 
            this.gbExpressions.Controls.Add(this.lbLogic);
            this.gbExpressions.Controls.Add(this.lbExpressions);
            this.gbExpressions.Controls.Add(this.ExpressionsScrollableControl);
            this.gbExpressions.Controls.Add(this.cbAndOr);
            this.gbExpressions.Location = new System.Drawing.Point(7, 102);
            this.gbExpressions.Name = "gbExpressions";
            this.gbExpressions.Size = new System.Drawing.Size(797, 262);
            this.gbExpressions.TabIndex = 1;
            this.gbExpressions.TabStop = false;
            this.gbExpressions.Text = "Expressions";
            // 
            // lbLogic
            // 
            this.lbLogic.AutoSize = true;
            this.lbLogic.Location = new System.Drawing.Point(11, 24);
            this.lbLogic.Name = "lbLogic";
            this.lbLogic.Size = new System.Drawing.Size(37, 13);
            this.lbLogic.TabIndex = 0;
            this.lbLogic.Text = "Logic:";
            // 
            // lbExpressions
            // 
            this.lbExpressions.Location = new System.Drawing.Point(247, 24);
            this.lbExpressions.Name = "lbExpressions";
            this.lbExpressions.Size = new System.Drawing.Size(132, 13);
            this.lbExpressions.TabIndex = 1;
            this.lbExpressions.Text = "Expressions";
            // 
            // ExpressionsScrollableControl
            // 
            this.ExpressionsScrollableControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ExpressionsScrollableControl.Location = new System.Drawing.Point(5, 44);
            this.ExpressionsScrollableControl.Name = "ExpressionsScrollableControl";
            this.ExpressionsScrollableControl.Size = new System.Drawing.Size(787, 214);
            this.ExpressionsScrollableControl.TabIndex = 1;
            // 
            // cbAndOr
            // 
            this.cbAndOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAndOr.FormattingEnabled = true;
            this.cbAndOr.Items.AddRange(new object[] {
            "AND",
            "OR"});
            this.cbAndOr.Location = new System.Drawing.Point(90, 20);
            this.cbAndOr.Name = "cbAndOr";
            this.cbAndOr.Size = new System.Drawing.Size(151, 21);
            this.cbAndOr.TabIndex = 0;
            this.cbAndOr.SelectionChangeCommitted += new System.EventHandler(this.AndOrComboBoxSelectionChangeCommitted);
            // 
            // gbSharing
            // 
            this.gbSharing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSharing.Controls.Add(this.rbPersonalFilter);
            this.gbSharing.Controls.Add(this.rbSharedFilter);
            this.gbSharing.Location = new System.Drawing.Point(7, 32);
            this.gbSharing.Name = "gbSharing";
            this.gbSharing.Size = new System.Drawing.Size(797, 64);
            this.gbSharing.TabIndex = 2;
            this.gbSharing.TabStop = false;
            this.gbSharing.Text = "Sharing";
            // 
            // rbPersonalFilter
            // 
            this.rbPersonalFilter.Location = new System.Drawing.Point(12, 18);
            this.rbPersonalFilter.Name = "rbPersonalFilter";
            this.rbPersonalFilter.Size = new System.Drawing.Size(204, 24);
            this.rbPersonalFilter.TabIndex = 0;
            this.rbPersonalFilter.Text = "This filter is only for you";
            // 
            // rbSharedFilter
            // 
            this.rbSharedFilter.Location = new System.Drawing.Point(12, 38);
            this.rbSharedFilter.Name = "rbSharedFilter";
            this.rbSharedFilter.Size = new System.Drawing.Size(204, 24);
            this.rbSharedFilter.TabIndex = 1;
            this.rbSharedFilter.Text = "This filter can be used by every one";
            // 
            // UcFilterDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 401);
            this.Controls.Add(this.FLLabel);
            this.Controls.Add(this.FNameTextBox);
            this.Controls.Add(this.gbExpressions);
            this.Controls.Add(this.gbSharing);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Location = new System.Drawing.Point(41, 328);
            this.MaximumSize = new System.Drawing.Size(1280, 960);
            this.Name = "UcFilterDialog";
            this.Text = "Filter Settings";
            this.Controls.SetChildIndex(this.pnlBaseDown, 0);
            this.Controls.SetChildIndex(this.pnlBaseButton, 1);
            this.Controls.SetChildIndex(this.gbSharing, 1);
            this.Controls.SetChildIndex(this.gbExpressions, 1);
            this.Controls.SetChildIndex(this.FNameTextBox, 0);
            this.Controls.SetChildIndex(this.FLLabel, 0);
            this.pnlBaseDown.ResumeLayout(false);
            this.gbExpressions.ResumeLayout(false);
            this.gbExpressions.PerformLayout();
            this.gbSharing.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
