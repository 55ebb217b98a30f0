using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace CustomControls
{
	/// <summary>
	/// Provides data for the Closing event.
	/// </summary>
	public class ClosingEventArgs : EventArgs
	{
		private bool canCloseNow;

		/// <summary>
		/// By default the close request is allowed.
		/// </summary>
		public ClosingEventArgs() : this(true)
		{
		}

		public ClosingEventArgs(bool canClose)
		{
			CanCloseNow = canClose;
		}

		/// <summary>
		/// Gets or sets the CanCloseNow property value. Personalized DialogResult.
		/// </summary>
		public bool CanCloseNow
		{
			get => canCloseNow;
			set => canCloseNow = value;
		}
	}
}
