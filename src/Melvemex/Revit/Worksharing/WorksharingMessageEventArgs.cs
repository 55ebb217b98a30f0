/*
 * Carries one message and its button type to MessageRequested subscribers, and carries the user's
 * answer back in ContinueReadonly, which CentralModel reads after the event returns.
 */
using System;

namespace Melvemex.Revit.Worksharing
{
	public class WorksharingMessageEventArgs : EventArgs
	{
		private readonly string message;

		private readonly MessageBoxButtonEnum buttonType;

		/// <summary>
		/// It stays false unless a handler sets it, so no handler means the answer is no.
		/// </summary>
		private bool continueReadonly;

		public string Message => message;

		public MessageBoxButtonEnum ButtonType => buttonType;

		public bool ContinueReadonly
		{
			get
			{
				return continueReadonly;
			}
			set
			{
				continueReadonly = value;
			}
		}

		public WorksharingMessageEventArgs(string message, MessageBoxButtonEnum buttonType)
		{
			this.message = message;
			this.buttonType = buttonType;
		}
	}
}
