/*
 * A ComboBox that lists the entries of two public ArrayLists, with a looked-up separator string
 * between them when both are non-empty. When its text or selection lands on a looked-up marker
 * string, it swaps the text for the item that follows. It then notifies the OnChangeMruFilter
 * handler. The constructor does not subscribe HandleTextChanged. HandleTimerTick attaches it,
 * either 500 ms after a selection in editable mode or at once in DropDownList mode.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	[ToolboxItem(true)]
	[System.ComponentModel.DesignerCategory("Code")]
	public class MruComboBox : ComboBox
	{
		private EventHandler changeMruFilter;

		public ArrayList HOFLGHEKCBNCFLGMGDLAEGBNCLCKLFKICDMO;

		public ArrayList ELOAIJPOEFEBOHLKAMBPCKACONNDBKBAGNKF;

		/// <summary>
		/// selectingValue and changingText stop the handlers from re-entering when they set Text
		/// themselves.
		/// </summary>
		private bool selectingValue;

		private bool changingText;

		private Timer timer;

		public EventHandler OnChangeMruFilter
		{
			get
			{
				return changeMruFilter;
			}
			set
			{
				changeMruFilter = value;
			}
		}

		/// <summary>
		/// Rebuilds Items from both lists, so call it after the lists change.
		/// </summary>
		public void FillItems()
		{
			int i = 0;
			Items.Clear();
			for (i = 0; i < HOFLGHEKCBNCFLGMGDLAEGBNCLCKLFKICDMO.Count; i++)
			{
				Items.Add(HOFLGHEKCBNCFLGMGDLAEGBNCLCKLFKICDMO[i]);
			}
			if (Items.Count > 0 && ELOAIJPOEFEBOHLKAMBPCKACONNDBKBAGNKF.Count > 0)
			{
				Items.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169414));
			}
			for (i = 0; i < ELOAIJPOEFEBOHLKAMBPCKACONNDBKBAGNKF.Count; i++)
			{
				Items.Add(ELOAIJPOEFEBOHLKAMBPCKACONNDBKBAGNKF[i].ToString());
			}
		}

		public void HandleTextChanged(object sender, EventArgs e)
		{
			if (changingText)
			{
				return;
			}
			changingText = true;
			try
			{
				if (Text.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169598)) >= 0)
				{
					// FindString gives the first item that starts with the marker, and the text
					// becomes the item after it. If no item starts with it, FindString gives -1,
					// and the first item's text is used.
					int num = FindString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169598));
					if (num + 1 < Items.Count)
					{
						Text = Items[num + 1].ToString();
					}
				}
				// The filter handler runs after any text substitution, whether or not one took
				// place.
				if (changeMruFilter != null)
				{
					changeMruFilter(sender, e);
				}
			}
			finally
			{
				changingText = false;
			}
		}

		public MruComboBox()
		{
			HOFLGHEKCBNCFLGMGDLAEGBNCLCKLFKICDMO = new ArrayList();
			ELOAIJPOEFEBOHLKAMBPCKACONNDBKBAGNKF = new ArrayList();
			timer = new Timer();
			timer.Interval = 500;
			timer.Tick += HandleTimerTick;
			SelectedValueChanged += HandleSelectedValueChanged;
			DropDownStyle = ComboBoxStyle.DropDown;
			changeMruFilter = null;
		}

		public void HandleSelectedValueChanged(object sender, EventArgs e)
		{
			if (selectingValue)
			{
				return;
			}
			selectingValue = true;
			try
			{
				// Takes the item after the current selection when the text contains the marker.
				if (Text.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169598)) >= 0 && Items.Count > SelectedIndex + 1)
				{
					Text = Items[SelectedIndex + 1].ToString();
				}
				// Editable styles wait for the timer before handling text changes. DropDownList
				// notifies the filter and attaches the handler straight away.
				if (DropDownStyle != ComboBoxStyle.DropDownList)
				{
					timer.Enabled = true;
				}
				else
				{
					if (changeMruFilter != null)
					{
						changeMruFilter(sender, e);
					}
					HandleTimerTick(null, null);
				}
			}
			finally
			{
				selectingValue = false;
			}
		}

		public void HandleTimerTick(object sender, EventArgs e)
		{
			// Stops the timer so it fires only once per selection.
			timer.Enabled = false;
			// Removing the handler before adding it keeps exactly one subscription, however often
			// this runs.
			TextChanged -= HandleTextChanged;
			TextChanged += HandleTextChanged;
		}
	}
}
