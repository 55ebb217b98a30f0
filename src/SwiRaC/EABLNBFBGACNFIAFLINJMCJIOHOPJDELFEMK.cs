/*
 * Provides DevExpress TreeList node operations that match each node's data record against target
 * records, plus a filter-condition dialog and a comparer for value items. The visibility and find
 * operations compare records by reference and stop walking the tree at the first match. The
 * collect operation gathers every visited node whose record is in a given list. The dialog enables
 * OK only once both a condition and a value are given. The comparer sorts null and DBNull values
 * first, then compares the values' string forms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ALULResources;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace SwiRaC;

/// <summary>
/// Instances are single-use: once a match sets found, it is never reset, so a second traversal
/// visits nothing more.
/// </summary>
public class SetNodeVisibilityOperation<TRecord> : TreeListOperation where TRecord : class
{
	private TRecord record;

	private bool found;

	private bool visible;

	public SetNodeVisibilityOperation(TRecord targetRecord, bool isVisible)
	{
		ModuleInitializer.Instance.EnsureInitialized();
		visible = true;
		record = targetRecord;
		visible = isVisible;
	}

	public override void Execute(TreeListNode node)
	{
		// The class constraint makes this a reference comparison. A node whose record is not a
		// TRecord yields null, so a null target matches the first such node.
		if (node.TreeList.GetDataRecordByNode(node) as TRecord == record)
		{
			node.Visible = visible;
			found = true;
		}
	}

	public override bool CanContinueIteration(TreeListNode node)
	{
		// Ending iteration after the first match means only one node changes, even if several
		// nodes carry the same record.
		return base.CanContinueIteration(node) && !found;
	}
}

public class ExpandNodesOperation<TRecord> : TreeListVisibleNodeOperation where TRecord : class
{
	public ExpandNodesOperation()
	{
		ModuleInitializer.Instance.EnsureInitialized();
	}

	/// <summary>
	/// Every visited node whose record is a TRecord is expanded; nodes holding other record types
	/// are left as they are.
	/// </summary>
	public override void Execute(TreeListNode node)
	{
		if (node.TreeList.GetDataRecordByNode(node) is TRecord)
		{
			node.Expanded = true;
		}
	}
}

public class CollectNodesOperation<TRecord> : TreeListVisibleNodeOperation where TRecord : class
{
	private List<TRecord> dataRecords;

	private List<TreeListNode> treeListNodes;

	public List<TRecord> LstDataRecords
	{
		get
		{
			return dataRecords;
		}
		set
		{
			dataRecords = value;
		}
	}

	public List<TreeListNode> LstTreeListNodes
	{
		get
		{
			// The list is created lazily, so callers can read matches after traversal without
			// checking for null.
			if (treeListNodes == null)
			{
				treeListNodes = new List<TreeListNode>();
			}
			return treeListNodes;
		}
	}

	public CollectNodesOperation(List<TRecord> records)
	{
		ModuleInitializer.Instance.EnsureInitialized();
		LstDataRecords = records;
	}

	/// <summary>
	/// A record that is not a TRecord becomes null here, so it matches only if the list contains
	/// null; Contains uses the records' Equals.
	/// </summary>
	public override void Execute(TreeListNode node)
	{
		TRecord item = node.TreeList.GetDataRecordByNode(node) as TRecord;
		if (LstDataRecords.Contains(item))
		{
			LstTreeListNodes.Add(node);
		}
	}
}

public class FindNodeOperation<TRecord> : TreeListOperation where TRecord : class
{
	private TRecord record;

	private bool found;

	private TreeListNode foundNode;

	public TreeListNode FoundNode
	{
		get
		{
			return foundNode;
		}
		private set
		{
			foundNode = value;
		}
	}

	public FindNodeOperation(TRecord targetRecord)
	{
		ModuleInitializer.Instance.EnsureInitialized();
		record = targetRecord;
	}

	public override void Execute(TreeListNode node)
	{
		// Clearing on each visit means FoundNode ends as the match, because iteration stops right
		// after it, or null when no node matched.
		FoundNode = null;
		if (node.TreeList.GetDataRecordByNode(node) as TRecord == record)
		{
			FoundNode = node;
			found = true;
		}
	}

	public override bool CanContinueIteration(TreeListNode node)
	{
		return base.CanContinueIteration(node) && !found;
	}
}

public class FilterConditionDialog : BaseDialog
{
	private IContainer components;

	private Label descriptionLabel;

	private Button okButton;

	private Button cancelButton;

	internal GroupBox conditionGroupBox;

	internal TextBox valueTextBox;

	internal ComboBox conditionComboBox;

	public string TopicID => StringTable.Instance.Get(170450);

	public FilterConditionDialog()
	{
		ModuleInitializer.Instance.EnsureInitialized();
		InitializeComponent();
		LocalizeTexts();
		FormStyler.Apply(this);
	}

	private void LocalizeTexts()
	{
		Text = LanguageManager.Instance.GetText(1095500568);
		descriptionLabel.Text = LanguageManager.Instance.GetText(1095500565);
		okButton.Text = LanguageManager.Instance.GetText(1095500567);
		cancelButton.Text = LanguageManager.Instance.GetText(1095500566);
	}

	private void FilterConditionDialog_Load(object sender, EventArgs e)
	{
		List<KeyValuePair<FilterConditionEnum, string>> list = new List<KeyValuePair<FilterConditionEnum, string>>();
		foreach (FilterConditionEnum value in Enum.GetValues(typeof(FilterConditionEnum)))
		{
			// Between, NotBetween and None are left out of the choices.
			if (value != FilterConditionEnum.Between && value != FilterConditionEnum.NotBetween && value != FilterConditionEnum.None)
			{
				string text = value.ToString();
				// The lookup key is a prefix plus the upper-case enum name; text starts as that
				// name and is passed by ref for translation.
				LanguageManager.Instance.GetDictionary().TryTranslate(StringTable.Instance.Get(170464) + text.ToUpper(), ref text);
				list.Add(new KeyValuePair<FilterConditionEnum, string>(value, text));
			}
		}
		conditionComboBox.DataSource = list;
		conditionComboBox.DisplayMember = AppSettings.Instance[StringTable.Instance.Get(135626)];
		conditionComboBox.ValueMember = AppSettings.Instance[StringTable.Instance.Get(20538)];
	}

	private void ConditionComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		// This handler and the text handler below check the same two conditions, so OK is enabled
		// only when both fields are non-empty.
		okButton.Enabled = ((ComboBox)sender).Text != "" && valueTextBox.Text != "";
	}

	private void ValueTextBox_TextChanged(object sender, EventArgs e)
	{
		okButton.Enabled = ((TextBox)sender).Text != "" && conditionComboBox.Text != "";
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		conditionGroupBox = new GroupBox();
		valueTextBox = new TextBox();
		conditionComboBox = new ComboBox();
		descriptionLabel = new Label();
		okButton = new Button();
		cancelButton = new Button();
		conditionGroupBox.SuspendLayout();
		SuspendLayout();
		conditionGroupBox.Controls.Add(valueTextBox);
		conditionGroupBox.Controls.Add(conditionComboBox);
		conditionGroupBox.Location = new System.Drawing.Point(8, 19);
		conditionGroupBox.Name = StringTable.Instance.Get(170562);
		conditionGroupBox.Size = new System.Drawing.Size(304, 48);
		conditionGroupBox.TabIndex = 0;
		conditionGroupBox.TabStop = false;
		conditionGroupBox.Text = StringTable.Instance.Get(170598);
		valueTextBox.Location = new System.Drawing.Point(156, 17);
		valueTextBox.Name = StringTable.Instance.Get(170624);
		valueTextBox.Size = new System.Drawing.Size(139, 20);
		valueTextBox.TabIndex = 1;
		valueTextBox.TextChanged += ValueTextBox_TextChanged;
		conditionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		conditionComboBox.Location = new System.Drawing.Point(9, 17);
		conditionComboBox.Name = StringTable.Instance.Get(170642);
		conditionComboBox.Size = new System.Drawing.Size(137, 21);
		conditionComboBox.TabIndex = 0;
		conditionComboBox.SelectedIndexChanged += ConditionComboBox_SelectedIndexChanged;
		descriptionLabel.Dock = DockStyle.Top;
		descriptionLabel.Location = new System.Drawing.Point(0, 0);
		descriptionLabel.Name = StringTable.Instance.Get(170684);
		descriptionLabel.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
		descriptionLabel.Size = new System.Drawing.Size(317, 19);
		descriptionLabel.TabIndex = 1;
		descriptionLabel.Text = StringTable.Instance.Get(170714);
		okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		okButton.DialogResult = DialogResult.OK;
		okButton.Enabled = false;
		okButton.Location = new System.Drawing.Point(158, 72);
		okButton.Name = StringTable.Instance.Get(170750);
		okButton.Size = new System.Drawing.Size(75, 23);
		okButton.TabIndex = 2;
		okButton.Text = StringTable.Instance.Get(18322);
		cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new System.Drawing.Point(238, 72);
		cancelButton.Name = StringTable.Instance.Get(170762);
		cancelButton.Size = new System.Drawing.Size(75, 23);
		cancelButton.TabIndex = 3;
		cancelButton.Text = StringTable.Instance.Get(18238);
		AcceptButton = okButton;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		CancelButton = cancelButton;
		ClientSize = new System.Drawing.Size(317, 99);
		Controls.Add(cancelButton);
		Controls.Add(okButton);
		Controls.Add(conditionGroupBox);
		Controls.Add(descriptionLabel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		Name = StringTable.Instance.Get(170782);
		Text = StringTable.Instance.Get(170818);
		Load += FilterConditionDialog_Load;
		conditionGroupBox.ResumeLayout(performLayout: false);
		conditionGroupBox.PerformLayout();
		ResumeLayout(performLayout: false);
	}
}

public class ValueItemComparer : IComparer<ValueItem>
{
	public int Compare(ValueItem x, ValueItem y)
	{
		// Null and DBNull count as equal and sort before any real value.
		if ((x.Value == null || x.Value == DBNull.Value) && (y.Value == null || y.Value == DBNull.Value))
		{
			return 0;
		}
		if ((x.Value == null || x.Value == DBNull.Value) && y.Value != null && y.Value != DBNull.Value)
		{
			return -1;
		}
		if (x.Value != null && x.Value != DBNull.Value && (y.Value == null || y.Value == DBNull.Value))
		{
			return 1;
		}
		// Values are compared as text, so 10 sorts before 9 because "10" precedes "9".
		return Comparer.Default.Compare(x.Value.ToString(), y.Value.ToString());
	}

	public ValueItemComparer()
	{
		ModuleInitializer.Instance.EnsureInitialized();
	}
}
