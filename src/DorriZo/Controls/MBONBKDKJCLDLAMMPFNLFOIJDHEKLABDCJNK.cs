using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Melvemex.Shared.CoreModules.GeneralRessources.Logging;

using Melvemex.Shared.General.UserinterfaceLayer.Resources;
using Melvemex.Shared.General.UserinterfaceLayer.BESCControls.UsedControls.Controls.Generic.ButtonSystem;
namespace DorriZo.Controls
{
	#region Public Classes
	
	[ToolboxBitmap(typeof(DropDownMenuButton), "DropDownMenuButton.bmp")]
	[ToolboxItem(true)]
	public class DropDownMenuButton : Button
	{
		#region private Member Fields
		private 	bool              _justClosedPopup;
		private 	int               _defaultMenuItemIndex;
		
		private 	ToolStripItem     _savedOwnerItem;

		private 	ContextMenuStrip  _popupMenu;                   // holds the value of the property the class exposes

		private 	bool              _setClickedItemToText;
		#endregion

		#region Public Constructors
		/// <summary>	Constructor. </summary>
		public DropDownMenuButton() : base()
		{
			// -1 marks that no default entry is chosen.
			_defaultMenuItemIndex = -1;
			ImageAlign = ContentAlignment.MiddleRight;
			Image = ALULImages16x16.ArrowDownMenu;
			SetClickedItemToText = true;
		}
		#endregion

		#region Protected Constructors
		#endregion

		#region Public Fields
		#endregion

		#region Public Properties
		/// <summary>	Sets the popup menu to show when the button is clicked. </summary>
		[Description("Popupmenu to show when the button is clicked"), Category("Melvemex")]
		public ContextMenuStrip PopupMenu
		{
			get { return _popupMenu; }
			set
			{
				// Assigning null throws on the subscriptions below, and assigning a menu again
				// adds its handlers a second time, so each event would fire twice.
				_popupMenu = value;
				// when this is set - we need to connect the events so that we 
				// know when the popupmenu opens and closes
				_popupMenu.Opened      += _popUp_Opened;
				_popupMenu.Closed      += _popUp_Closed;
				_popupMenu.ItemClicked += _popUp_Clicked;
			}
		}

		public int DefaultMenuItemIndex
		{
			get { return _defaultMenuItemIndex; }
			set { _defaultMenuItemIndex = value; }
		}
		
		public bool SetClickedItemToText
		{
			get { return _setClickedItemToText; }
			set { _setClickedItemToText = value; }
		}
		#endregion

		#region Protected Properties
		#endregion

		#region Public Member Function
		/// <summary>	Event queue for all listeners interested in BeforePopup events. </summary>
		public event ButtonBeforePopupClicked BeforePopup;

		/// <summary>	Event queue for all listeners interested in ItemClicked events. </summary>
		public new event ToolStripItemClickedEventHandler ItemClicked;

		/// <summary>	Event queue for all listeners interested in PopupOpened events. </summary>
		public event             EventHandler                       PopupOpened                         ;

		/// <summary>	Event queue for all listeners interested in PopupClosed events. </summary>
		public event             ToolStripDropDownClosedEventHandler PopupClosed                         ;
		#endregion
		#region Private Member Function
		/// <summary>	Handles a click on an item of the popup menu. </summary>
		/// <param name="sender">	An object to process. </param>
		/// <param name="e">	The ToolStripItemClickedEventArgs to process. </param>
		private void _popUp_Clicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				if (SetClickedItemToText)
				{
					// The caption follows the chosen entry only while SetClickedItemToText is
					// true, which the constructor sets by default.
					Text = e.ClickedItem.Text;
				}
				if (ItemClicked != null)
					ItemClicked(sender, e);
			}
			catch (Exception ex)
			{
				EnhancedExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>	Handles the opening of the popup menu. </summary>
		private void _popUp_Opened(object sender, EventArgs e)
		{
			try
			{
				// The arrow points up while the menu is open and is reset to down on close.
				Image = ALULImages16x16.ArrowUpMenu;
				if (PopupOpened != null)
					PopupOpened(sender, e);
			}
			catch (Exception ex)
			{
				EnhancedExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>	Handles the closing of the popup menu. </summary>
		private void _popUp_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			try
			{
				// The cursor position tells whether the menu closed because the button itself was
				// clicked; only then is the flag left set so that this click does not reopen the
				// menu.
				Point mCoordinates = PointToClient(Cursor.Position);
				if (!ClientRectangle.Contains(mCoordinates))
				{
					_justClosedPopup = false;
				}
				else if (e.CloseReason == ToolStripDropDownCloseReason.Keyboard)
				{
					_justClosedPopup = false;
				}
				Image = ALULImages16x16.ArrowDownMenu;

				if (_savedOwnerItem != null)
				{
					(sender as ToolStripDropDown).OwnerItem = _savedOwnerItem;
					_savedOwnerItem = null;
				}

				if (PopupClosed != null)
					PopupClosed(sender, e);
			}
			catch (Exception ex)
			{
				EnhancedExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Returns true only when a listener was attached and ran without throwing; otherwise the
		/// caller falls back to the default position under the button.
		/// </summary>
		private bool RaiseBeforePopup(BeforePopupEventArgs e)
		{
			try
			{
				if (BeforePopup != null)
				{
					// Listeners set the position on the shared args; a location left unset stays
					// at (0,0), the button's top-left corner.
					BeforePopup(this, e);
					return true;
				}
			}
			catch (Exception ex)
			{
				EnhancedExceptionHandler.HandleException(ex);
			}
			return false;
		}
		#endregion
		#region Protected Member Function
		/// <summary>	This  function handles the mouse click event. </summary>
		/// <param name="e">	The EventArgs to process. </param>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			// if we didnt just close our own popup - lets popup the popup.
			if (!_justClosedPopup)
			{
				BeforePopupEventArgs ev = new BeforePopupEventArgs();

				// The owner item is stashed here and put back in the closed handler; the saved
				// value is cleared there so a later close does not restore a stale owner.
				_savedOwnerItem = PopupMenu.OwnerItem;

				PopupMenu.OwnerItem = null;         // need to clear this while the menu is showing as some stupid moron 
													// at MS decided that it would make the back colour flash
													// if it was set when the menu was showing!
				if (RaiseBeforePopup(ev))
				{
					PopupMenu.Show(this, ev.Location);
				}
				else
				{
					// show the popup window NOT modal but attached to this control and on the bottom left
					// hand corner.
					PopupMenu.Show(this, new Point(0, (this.Height + 1)));
				}
			}
			// Flips on every click: a click that opens the menu sets the flag, the next click only
			// clears it. The closed handler clears it early when the menu closed away from the
			// button or by keyboard, so the next click opens the menu again instead
			// of being swallowed.
			_justClosedPopup = !_justClosedPopup;
		}
		#endregion
	}

	// Class BeforePopupEventArgs
	//--------
	public class BeforePopupEventArgs : EventArgs
	{
		private Point _location;

		#region Constructor

		/// <summary>
		/// Creates a new BeforePopupEventArgs.
		/// </summary>
		public BeforePopupEventArgs() {
		}

		/// <summary>
		/// Creates a new BeforePopupEventArgs.
		/// </summary>
		/// <param name="location">Specifies the location where the popup will be shown.</param>
		public BeforePopupEventArgs(Point location) {
			Location = location;
		}
		#endregion

		#region Public Functions

		/// <summary>
		/// Gets or sets the location where the popup will be shown. 
		/// </summary>
		public Point Location
		{
			get { return _location; }
			set { _location = value; }
		}

		#endregion
	}

	// Class StopwatchPerformanceCounter
	//--------
	public class StopwatchPerformanceCounter : IDisposable
	{
		private string          _name;
		private Stopwatch  _stopwatch;

		#region Constructor

		/// <summary>
		/// Creates a new Stopwatch Performance Counter based off of the Stopwatch class.
		/// This is a more accurate method instrumenting a code. 
		/// </summary>
		public StopwatchPerformanceCounter() : this(null, true) { }

		/// <summary>
		/// Creates a new Stopwatch Performance Counter based off of the Stopwatch class.
		/// This is a more accurate method instrumenting a code. 
		/// <param name="name">The name of the counter.</param> 
		/// </summary>
		public StopwatchPerformanceCounter(string name) : this(name, true) { }

		/// <summary>
		/// Creates a new Stopwatch Performance Counter based off of the Stopwatch class.
		/// This is a more accurate method instrumenting a code. 
		/// <param name="startImmediately">Determines whether to start the timer immediately or not.</param> 
		/// </summary>
		public StopwatchPerformanceCounter(bool startImmediately) : this(null, startImmediately) { }

		/// <summary>
		/// Creates a new Stopwatch Performance Counter based off of the Stopwatch class.
		/// This is a more accurate method instrumenting a code. 
		/// <param name="name">The name of the counter.</param> 
		/// <param name="startImmediately">Determines whether to start the timer immediately or not.</param>
		/// </summary>
		public StopwatchPerformanceCounter(string name, bool startImmediately)
		{
			_stopwatch = new Stopwatch();

			_name = name;

			if (startImmediately)
				Start();
		}

		#endregion

		#region Public Functions

		/// <summary>
		/// Gets the timespan of the elapsed time.
		/// </summary>
		public TimeSpan ElapsedTime
		{
			get { return _stopwatch.Elapsed; }
		}

		/// <summary>
		/// Gets the number of milliseconds in the timespan of the elapsed time.
		/// </summary>
		public long ElapsedMilliseconds
		{
			get { return _stopwatch.ElapsedMilliseconds; }
		}

		/// <summary>
		/// Gets the number of timer ticks of the elapsed time.
		/// </summary>
		public long ElapsedTicks
		{
			get { return _stopwatch.ElapsedTicks; }
		}

		/// <summary>
		/// Starts instrumenting the code. You may stop instrumenting by using the Stop() method.
		/// </summary>
		public void Start()
		{
			// Restarting a running timer first stops it, which also writes the log; the stopwatch
			// is not reset, so elapsed time keeps adding up across runs.
			if (_stopwatch.IsRunning)
				Stop();

			_stopwatch.Start();
		}

		/// <summary>
		/// Stops instrumenting the code. You may start instrumenting again by using the Start() method.
		/// </summary>
		public void Stop()
		{
			if (_stopwatch.IsRunning)
				_stopwatch.Stop();

			// The log is written on every Stop call, even when the timer was not running, so
			// Dispose after an explicit Stop writes it twice.
			WriteLog();
		}

		/// <summary>
		/// Disposes the PerformanceCounter after it is done. It also stops the counter from instrumenting.
		/// </summary>
		public void Dispose()
		{
			// Lets a using block time its body and stop the counter on exit.
			Stop();
		}

		public void WriteLog()
		{
			StringBuilder mSB = new StringBuilder();
			// Each format string is taken from the string table by number; a null name is
			// formatted as empty text.
			mSB.AppendFormat(StringTable.Default.GetString(169002), _name);
			mSB.AppendFormat(StringTable.Default.GetString(169016), ElapsedTime);
			mSB.AppendFormat(StringTable.Default.GetString(169058), ElapsedTicks);
			mSB.AppendFormat(StringTable.Default.GetString(169102), ElapsedMilliseconds);
		}

		#endregion
	}

	#endregion
}
