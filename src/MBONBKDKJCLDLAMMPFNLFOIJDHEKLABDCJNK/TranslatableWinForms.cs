/*
 * Binds Windows Forms controls to typed values, so that a form can show one value or a mix of
 * several, detect the user's edits and write them back. Each item keeps a stored value, and
 * assigning it pushes that value into the control. StoreValue reads the control back only when
 * ValueChanged reports an edit. When several records are loaded through Set, the first call stores
 * the value and later calls compare against it, switching the control to a mixed display when they
 * differ. DataItemCollection keeps items in a list and passes Reset, StoreValue and ValueChanged
 * on to each of them.
 */
using RVSCBLGeneral;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Holds the control that every item type shares. Subclasses supply the stored value, the
	/// change test and the write-back.
	/// </summary>
	public abstract class DataItemBase :
		IDataItem, IControlDataItem
	{
		public abstract void Reset();
		public abstract void StoreValue();
		public abstract object GetNewValue( object originalValue );
		public abstract void UpdateControl();

		/// <summary>
		/// Set to true by the constructor; within these classes it is read and written only through
		/// AutoAddMultipleValues.
		/// </summary>
		protected bool m_autoAddMultipleValues;
		private System.Windows.Forms.Control m_control;

		public abstract bool ValueChanged { get; }

		/// <summary>
		/// With no control this returns false, so the subclasses' ValueChanged, which all require
		/// Enabled, reports no change.
		/// </summary>
		public virtual bool Enabled
		{
			get
			{
				if( m_control == null )
					return false;

				return m_control.Enabled;
			}
			set
			{
				if( m_control != null )
					m_control.Enabled = value;
			}
		}

		public virtual bool AutoAddMultipleValues
		{
			get
			{
				return m_autoAddMultipleValues;
			}
			set
			{
				m_autoAddMultipleValues = value;
			}
		}

		/// <summary>
		/// The base reports a single value; DataItemBoolean overrides this to return its check
		/// box's ThreeState.
		/// </summary>
		public virtual bool HasSeveralValues
		{
			get
			{
				return false;
			}
		}

		[Obsolete( "Use property ValueChanged instead." )]
		public bool IsValueChanged()
		{
			return ValueChanged;
		}

		public System.Windows.Forms.Control Control
		{
			get
			{
				return m_control;
			}
		}

		[Obsolete( "Use Control instead" )]
		public System.Windows.Forms.Control WinControl
		{
			get
			{
				return this.Control;
			}
		}

		public virtual AutoComboBox GetComboBox
		{
			get { return null; }
		}

		/// <summary>
		/// Debug.Assert is compiled only into debug builds, so a release build stores a null
		/// control without complaint.
		/// </summary>
		public DataItemBase( System.Windows.Forms.Control control )
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			m_autoAddMultipleValues = true;

			System.Diagnostics.Debug.Assert( control != null );

			m_control = control;
		}

		/// <summary>
		/// Skips hidden or disabled controls, which cannot take focus.
		/// </summary>
		public virtual void SetFocus()
		{
			if( Control.Visible && Control.Enabled )
				Control.Focus();
		}
	}


	[Obsolete( "Use DataItemBase instead" )]
	public abstract class DataItem :
		DataItemBase
	{
		public DataItem( System.Windows.Forms.Control control )
			: base( control )
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
	}


	// This class should only be used for check boxes
	public class DataItemBoolean :
		DataItemBase, IDataItemBoolean, IDataItem
	{
		/// <summary>
		/// The stored value. The check box shows it unless differing values were added.
		/// </summary>
		private bool m_value;

		public bool AsBoolean
		{
			get
			{
				return this.m_value;
			}
			set
			{
				m_value = value;

				UpdateControl();
			}
		}

		/// <summary>
		/// An indeterminate box falls back to the stored value: a mixed box with m_value true reads
		/// as true. The setter writes Checked only and leaves m_value unchanged.
		/// </summary>
		public bool RawBoolean
		{
			get
			{
				switch( this.CheckBox.CheckState )
				{
					case System.Windows.Forms.CheckState.Checked:
						return true;
					case System.Windows.Forms.CheckState.Unchecked:
						return false;
					default:
						return m_value;
				}
			}
			set
			{
				CheckBox.Checked = value;
			}
		}

		/// <summary>
		/// Checks the control's type on every access, then casts it.
		/// </summary>
		private System.Windows.Forms.CheckBox CheckBox
		{
			get
			{
				GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True( this.Control is System.Windows.Forms.CheckBox );
				return this.Control as System.Windows.Forms.CheckBox;
			}
		}

		/// <summary>
		/// Compares only against the stored value. Once a differing value arrives the box becomes
		/// three-state and indeterminate, and later values leave it that way. Example:
		/// Set(true,true), Set(false,true), Set(false,false) ends indeterminate.
		/// </summary>
		public void AddValue( bool value )
		{
			if( value != m_value )
			{
				CheckBox.ThreeState = true;
				CheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			}
		}

		/// <summary>
		/// Mixed boxes go back to indeterminate; otherwise the stored value is shown again.
		/// ThreeState is left as it is.
		/// </summary>
		public override void Reset()
		{
			CheckBox.CheckState = CheckBox.ThreeState ?
				System.Windows.Forms.CheckState.Indeterminate
				: m_value ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
		}

		public DataItemBoolean( System.Windows.Forms.Control control )
			: base( control )
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True( control is System.Windows.Forms.CheckBox );
		}

		/// <summary>
		/// Assigning through AsBoolean calls UpdateControl, which clears ThreeState, so after a
		/// store the box holds a single plain value.
		/// </summary>
		public override void StoreValue()
		{
			System.Diagnostics.Debug.Assert( Control != null );

			if( ValueChanged )
			{
				AsBoolean = (bool)GetNewValue( m_value );
			}
		}

		/// <summary>
		/// An edited box yields the box's value. An unedited mixed box returns the caller's
		/// originalValue, so each record keeps its own value. Otherwise the stored value is
		/// returned.
		/// </summary>
		public override object GetNewValue( object originalValue )
		{
			if( ValueChanged )
				return RawBoolean;

			if( HasSeveralValues )
				return originalValue;

			return m_value;
		}

		public override bool HasSeveralValues
		{
			get
			{
				return CheckBox.ThreeState;
			}
		}

		/// <summary>
		/// Needs an enabled box in a definite state. In three-state mode any definite choice counts
		/// as a change, even one equal to m_value, because the records differed. Otherwise Checked
		/// XOR m_value decides: m_value false and Checked true gives true.
		/// </summary>
		public override bool ValueChanged
		{
			get
			{
				System.Diagnostics.Debug.Assert( CheckBox != null );

				return
					Enabled &&
					CheckBox.CheckState != System.Windows.Forms.CheckState.Indeterminate &&
					( CheckBox.ThreeState || CheckBox.Checked ^ m_value );
			}
		}

		/// <summary>
		/// Clearing ThreeState first drops any mixed state that AddValue set up.
		/// </summary>
		public override void UpdateControl()
		{
			System.Diagnostics.Debug.Assert( CheckBox != null );

			CheckBox.ThreeState = false;
			CheckBox.Checked = m_value;
		}

		/// <summary>
		/// The first call for a load must pass bFirstItem true. That call overwrites the stored
		/// value and clears the mixed state.
		/// </summary>
		public void Set( bool bFirstItem, bool bValue )
		{
			if( bFirstItem )
			{
				AsBoolean = bValue;
			}
			else
			{
				AddValue( bValue );
			}
		}
	}


	public class DataItemDate :
		SeveralValuesComboAdapter,
		IDataItemDate,
		IDataItem
	{
		/// <summary>
		/// Compared with the control through ToString, so the control's text must match ToString's
		/// format for an unedited date to count as unchanged.
		/// </summary>
		private System.DateTime m_date;

		public System.DateTime AsDate
		{
			get
			{
				return this.m_date;
			}
			set
			{
				m_date = value;
				UpdateControl();
			}
		}

		/// <summary>
		/// Starts from the stored date, which is returned unless TryReadDate overwrites it through
		/// ref. It reads the plain control, or the generated combo box when values are mixed. The
		/// setter writes the ToString form to Text.
		/// </summary>
		public System.DateTime RawDate
		{
			get
			{
				var result = m_date;
				if( !HasSeveralValues )
				{
					ControlTextReader.TryReadDate( Control, ref result );
				}
				else
				{
					ControlTextReader.TryReadDate( ComboBoxAutoGenerated, ref result );
				}
				return result;
			}
			set
			{
				this.Text = value.ToString();
			}
		}

		public DataItemDate( System.Windows.Forms.Control control )
			: base( control )
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
		/// <summary>
		/// Uses exact DateTime equality, so values that differ only in time or ticks still produce
		/// the mixed display.
		/// </summary>
		public void AddValue( System.DateTime value )
		{
			if( value != m_date )
				ShowSeveralValues( m_date.ToString(), value.ToString() );
		}

		public override void Reset()
		{
			RestoreValue( m_date.ToString() );
		}

		public override void StoreValue()
		{
			System.Diagnostics.Debug.Assert( Control != null );

			if( ValueChanged )
			{
				AsDate = (System.DateTime)GetNewValue( m_date );
			}
		}

		/// <summary>
		/// The parsed date is used only when TryReadDate returns true, so text that cannot be read
		/// keeps the stored date.
		/// </summary>
		public override object GetNewValue( object originalValue )
		{
			object result;
			if( ValueChanged )
			{
				result = m_date;
				var parsedDate = m_date;
				if( !HasSeveralValues )
				{
					if( ControlTextReader.TryReadDate( this.Control, ref parsedDate ) )
						result = parsedDate;
				}
				else if( ControlTextReader.TryReadDate( this.ComboBoxAutoGenerated, ref parsedDate ) )
					result = parsedDate;
			}
			else if( HasSeveralValues )
			{
				result = originalValue;
			}
			else
			{
				result = m_date;
			}

			return result;
		}

		/// <summary>
		/// In single mode any text that differs from m_date.ToString() counts as a change, even if
		/// it names the same date in another format. In mixed mode a change is a different selected
		/// index, or no selection with text differing from the stored date's text.
		/// </summary>
		public override bool ValueChanged
		{
			get
			{
				System.Diagnostics.Debug.Assert( Control != null );

				bool changed = false;
				if( Enabled )
				{
					if( !HasSeveralValues )
					{
						changed = this.Control.Text != m_date.ToString();
					}
					else
					{
						changed = ( this.ComboBoxAutoGenerated.SelectedIndex != this.OriginalIndex
							|| ( this.ComboBoxAutoGenerated.SelectedIndex == -1 && this.ComboBoxAutoGenerated.Text != this.m_date.ToString() ) );
					}
				}

				return changed;
			}
		}

		public void Set( bool bFirstItem, System.DateTime dateValue )
		{
			if( bFirstItem )
			{
				AsDate = dateValue;
			}
			else
			{
				AddValue( dateValue );
			}
		}
	}


	/// <summary>
	/// Each Add method builds an item for the given control, appends it and returns it. Items are
	/// visited in the order they were added.
	/// </summary>
	public class DataItemCollection
	{
		protected System.Collections.Generic.List<IDataItem>
			m_items;

		/// <summary>
		/// Uses |= instead of stopping at the first true, so every item's ValueChanged is
		/// evaluated.
		/// </summary>
		public bool ValueChanged
		{
			get
			{
				bool changed = false;

				for( int p = 0; p < m_items.Count; p++ )
				{
					changed |= m_items[p].ValueChanged;
				}

				return changed;
			}
		}

		public IDataItemBoolean AddBoolean( System.Windows.Forms.Control control )
		{
			IDataItemBoolean result = new DataItemBoolean( control );
			if( result != null )
			{
				m_items.Add( result );
			}
			return result;
		}

		public IDataItemDate AddDate( System.Windows.Forms.Control control )
		{
			IDataItemDate result = new DataItemDate( control );
			if( result != null )
			{
				m_items.Add( result );
			}
			return result;
		}

		public IDataItemString AddString( System.Windows.Forms.Control control, int minSize, int maxSize )
		{
			IDataItemString result = new DataItemString( control, minSize, maxSize );
			if( result != null )
			{
				m_items.Add( result );
			}
			return result;
		}

		public IDataItemDouble AddDouble( System.Windows.Forms.Control control, double minValue, double maxValue )
		{
			IDataItemDouble result = new DataItemDouble( control, minValue, maxValue );
			if( result != null )
			{
				m_items.Add( result );
			}
			return result;
		}

		public void ResetAll()
		{
			for( int p = 0; p < m_items.Count; p++ )
			{
				m_items[p].Reset();
			}
		}

		public DataItemCollection()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			m_items = new System.Collections.Generic.List<IDataItem>();
		}

		public void StoreValues()
		{
			for( int p = 0; p < m_items.Count; p++ )
			{
				m_items[p].StoreValue();
			}
		}

		/// <summary>
		/// Besides dropping the item, this removes any generated combo box from its parent's
		/// controls. It checks SeveralValuesComboAdapter first, then
		/// NumericSeveralValuesComboAdapter. A null item is ignored.
		/// </summary>
		public void Remove( IDataItem item )
		{
			if( item != null )
			{
				m_items.Remove( item );

				ComboBox combo = null;
				SeveralValuesComboAdapter comboboxBase = item as SeveralValuesComboAdapter;
				if( comboboxBase != null )
					combo = comboboxBase.ComboBoxAutoGenerated;
				else
				{
					NumericSeveralValuesComboAdapter comboboxClickList = item as NumericSeveralValuesComboAdapter;
					if( comboboxClickList != null )
						combo = comboboxClickList.ComboBoxAutoGenerated;
				}
				if( combo != null )
					combo.Parent.Controls.Remove( combo );
			}
		}

		[Obsolete( "Use IDataItemString.Set( Boolean bFirstItem, String strValue ) instead." )]
		public void Set( bool bFirstItem, IDataItemString item, string strValue )
		{
			item.Set( bFirstItem, strValue );
		}

		[Obsolete( "Use IDataItemDate.Set( Boolean bFirstItem, DateTime dateValue ) instead. " )]
		public void Set( bool bFirstItem, IDataItemDate item, System.DateTime dateValue )
		{
			item.Set( bFirstItem, dateValue );
		}

		[Obsolete( "Use IDataItemBoolean.Set( Boolean bFirstItem, Boolean bValue ) instead." )]
		public void Set( bool bFirstItem, IDataItemBoolean item, bool bValue )
		{
			item.Set( bFirstItem, bValue );
		}
	}

	[Obsolete( "Use DataItemCollection instead" )]
	public class DataItems : DataItemCollection
	{
		public DataItems()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
	}


	// TextBoxes and ComboBoxes
	public class DataItemString :
		SeveralValuesComboAdapter,
		IDataItemString,
		IDataItem
	{
		/// <summary>
		/// Both sizes are -1 after the single-argument constructor and are passed to TryReadText
		/// when text is read back.
		/// </summary>
		private int m_maxSize;
		private int m_minSize;
		private string m_string;

		public string AsString
		{
			get
			{
				return m_string;
			}
			set
			{
				m_string = value;
				UpdateControl();
			}
		}

		/// <summary>
		/// Goes through the inherited Text property, not m_string, so it reflects what the control
		/// currently shows.
		/// </summary>
		public string RawString
		{
			get
			{
				return Text;
			}
			set
			{
				Text = value;
			}
		}

		public DataItemString( System.Windows.Forms.Control control )
			: base( control )
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			m_maxSize = -1;
			m_minSize = -1;
			m_string = string.Empty;
		}
		/// <summary>
		/// Runs the single-argument constructor first, then replaces the -1 defaults. The fields
		/// are assigned directly, so unlike the MaxSize setter this does not set MaxLength on the
		/// control.
		/// </summary>
		public DataItemString( System.Windows.Forms.Control control, int minSize, int maxSize )
			: this( control )
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			m_minSize = minSize;
			m_maxSize = maxSize;
		}

		public void AddValue( string value )
		{
			if( value != m_string )
				ShowSeveralValues( m_string, value );
		}

		public override void Reset()
		{
			RestoreValue( m_string );
		}

		public override void StoreValue()
		{
			System.Diagnostics.Debug.Assert( Control != null );

			if( ValueChanged )
			{
				AsString = GetNewValue( m_string ).ToString();
			}
		}

		/// <summary>
		/// The text starts as the stored string and is passed by ref to TryReadText with the min
		/// and max sizes, which decide what is read from the control.
		/// </summary>
		public override object GetNewValue( object originalValue )
		{
			object result = null;
			if( ValueChanged )
			{
				var text = m_string;
				if( !HasSeveralValues )
				{
					ControlTextReader.TryReadText( this.Control, this.m_minSize, this.m_maxSize, ref text );
				}
				else
				{
					ControlTextReader.TryReadText( this.ComboBoxAutoGenerated, this.m_minSize, this.m_maxSize, ref text );
				}
				result = text;
			}
			else if( HasSeveralValues )
			{
				result = originalValue;
			}
			else
			{
				result = m_string;
			}

			return result;
		}

		public int MaxSize
		{
			get
			{
				return m_maxSize;
			}
			// Pushes the limit to the bound control when it is a text or combo box, and also to
			// the generated combo box if one exists.
			set
			{
				m_maxSize = value;

				if( Control != null )
				{
					if( Control is System.Windows.Forms.TextBox )
					{
						( Control as System.Windows.Forms.TextBox ).MaxLength = m_maxSize;
					}
					else if( Control is System.Windows.Forms.ComboBox )
					{
						( Control as System.Windows.Forms.ComboBox ).MaxLength = m_maxSize;
					}
					else if( Control is DataTextBox )
					{
						( Control as DataTextBox ).MaxLength = m_maxSize;
					}
				}
				if( ComboBoxAutoGenerated != null )
					ComboBoxAutoGenerated.MaxLength = m_maxSize;
			}
		}

		public int MinSize
		{
			get
			{
				return m_minSize;
			}
			set
			{
				m_minSize = value;
			}
		}

		/// <summary>
		/// In mixed mode with the list open, the typed text's item index is compared with
		/// OriginalIndex. With the list closed and the selection moved, it counts only if the text
		/// maps to another item: OriginalIndex 0, SelectedIndex 2 and Text equal to item 0 gives no
		/// change. With the selection unmoved, it counts only when nothing is selected and the text
		/// differs from m_string.
		/// </summary>
		public override bool ValueChanged
		{
			get
			{
				System.Diagnostics.Debug.Assert( Control != null );

				bool changed = false;
				if( Enabled )
				{
					if( !HasSeveralValues )
					{
						changed = Control.Text != m_string;
					}
					else
					{
						if( ComboBoxAutoGenerated.DroppedDown )
						{
							changed = OriginalIndex != ComboBoxAutoGenerated.Items.IndexOf( ComboBoxAutoGenerated.Text );
						}
						else
						{
							if( ComboBoxAutoGenerated.SelectedIndex != OriginalIndex )
							{
								changed = OriginalIndex != ComboBoxAutoGenerated.Items.IndexOf( ComboBoxAutoGenerated.Text );
							}
							else
							{
								changed = ComboBoxAutoGenerated.SelectedIndex == -1 && ComboBoxAutoGenerated.Text != m_string;
							}
						}
					}
				}

				return changed;
			}
		}

		public void Set( bool bFirstItem, string strValue )
		{
			if( bFirstItem )
			{
				AsString = strValue;
			}
			else
			{
				AddValue( strValue );
			}
		}
	}

	/// <summary>
	/// A TextBox subclass; the MaxSize setter treats it as a text box.
	/// </summary>
	public class DataTextBox : System.Windows.Forms.TextBox
	{
		public DataTextBox() : base()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
	}
}
