/*
 * Decides whether elements of a Revit document can be checked out for editing in a workshared
 * model, and checks them out if so. For each call, ownership by another user is checked first,
 * then whether the local copy is in sync with central, and only then are the elements checked out.
 * Any text for the user goes out through the MessageRequested event. A subscriber shows it and,
 * for Yes/No questions, writes the answer back into the event args. The CheckoutMessages passed in
 * decide which texts are sent and whether the owner's name is added.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Melvemex.Revit.Worksharing
{
	public class CentralModel : ICentralModel
	{
		/// <summary>
		/// Raised only when a message text is non-empty. With no subscriber, nothing is shown and a
		/// continue question is answered no.
		/// </summary>
		public event EventHandler<WorksharingMessageEventArgs> MessageRequested;

		public bool IsOwnedByOtherUser(Document document, ElementId id, out string owner)
		{
			if (!document.IsWorkshared)
			{
				owner = string.Empty;
				return false;
			}
			// The owner name comes back through the out parameter from the Revit call.
			return CheckoutStatus.OwnedByOtherUser == WorksharingUtils.GetCheckoutStatus(document, id, out owner);
		}

		public bool IsChangedInCentral(Document document, ElementId id)
		{
			ModelUpdatesStatus modelUpdatesStatus = WorksharingUtils.GetModelUpdatesStatus(document, id);
			// Any other update status counts as not changed, so the element is treated as safe to
			// edit.
			if (modelUpdatesStatus == ModelUpdatesStatus.DeletedInCentral || modelUpdatesStatus == ModelUpdatesStatus.UpdatedInCentral)
			{
				return true;
			}
			return false;
		}

		public bool IsEditable(Document document, ElementId id)
		{
			WorksetTable worksetTable = document.GetWorksetTable();
			Element element = document.GetElement(id);
			return worksetTable.GetWorkset(element.WorksetId).IsEditable;
		}

		public bool Checkout(Document document, ICollection<ElementId> ids, CheckoutMessages messages)
		{
			// A document that is not workshared needs no checkout, so it succeeds at once.
			if (!document.IsWorkshared)
			{
				return true;
			}
			foreach (ElementId id in ids)
			{
				if (IsOwnedByOtherUser(document, id, out var owner))
				{
					ShowOwnedByOtherUserMessage(messages, owner);
					return false;
				}
			}
			bool synchronized = false;
			if (!CheckSynchronized(document, ref synchronized))
			{
				return false;
			}
			// The per-element central check runs only when the document lacks some changes from
			// central; if it has them all, no element can be stale.
			if (!synchronized)
			{
				foreach (ElementId id2 in ids)
				{
					if (IsChangedInCentral(document, id2))
					{
						ShowOutOfSyncMessage(messages);
						return false;
					}
				}
			}
			// This runs only after no element is owned by another user and none is stale.
			return CheckoutElements(document, ids);
		}

		public bool Checkout(Document document, ICollection<ElementId> ids, CheckoutMessages messages, ref bool hadErrors)
		{
			hadErrors = false;
			if (!document.IsWorkshared)
			{
				return true;
			}
			foreach (ElementId id in ids)
			{
				if (IsOwnedByOtherUser(document, id, out var owner))
				{
					// The user is asked, but hadErrors is set either way. So even a yes answer
					// skips the sync check and checkout, and the method returns false.
					bool flag = AskContinue(messages, owner);
					hadErrors = true;
					if (flag)
					{
						break;
					}
					return false;
				}
			}
			if (!hadErrors)
			{
				bool synchronized = false;
				if (!CheckSynchronized(document, ref synchronized))
				{
					return false;
				}
				if (!synchronized)
				{
					foreach (ElementId id2 in ids)
					{
						if (IsChangedInCentral(document, id2))
						{
							ShowOutOfSyncMessage(messages);
							hadErrors = true;
							// Unlike the other overload, the loop stops and falls through, so
							// hadErrors tells the caller why false came back.
							break;
						}
					}
				}
			}
			if (!hadErrors)
			{
				return CheckoutElements(document, ids);
			}
			return false;
		}

		/// <summary>
		/// This either returns true or throws; Revit failures become a CentralModelException
		/// holding the original exception.
		/// </summary>
		private bool CheckSynchronized(Document document, ref bool synchronized)
		{
			try
			{
				synchronized = document.HasAllChangesFromCentral();
			}
			catch (Exception ex)
			{
				string separator = "Melvemex.Revit.Worksharing.CentralModel's constructor is invoked with latestChecksum='{synchronized}'. Unexpected method result detected! ERROR: ";
				// The Revit error message is wrapped between two copies of the same fixed text.
				string arg = string.Join(string.Empty, new string[] { separator, ex.Message, separator });
				throw new CentralModelException(arg, ex);
			}
			return true;
		}

		private bool CheckoutElements(Document document, ICollection<ElementId> ids)
		{
			try
			{
				// Success means every requested element was checked out. For example, 3 requested
				// and 2 returned gives false, and so does any exception.
				return WorksharingUtils.CheckoutElements(document, ids).Count == ids.Count;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void ShowOutOfSyncMessage(CheckoutMessages messages)
		{
			if (!string.IsNullOrEmpty(messages.OutOfSyncMessage))
			{
				MessageRequested?.Invoke(this, new WorksharingMessageEventArgs(messages.OutOfSyncMessage, MessageBoxButtonEnum.OK));
			}
		}

		private bool AskContinue(CheckoutMessages messages, string owner)
		{
			if (string.IsNullOrEmpty(messages.ContinueQuestion))
			{
				// The default CheckoutMessages leaves ContinueQuestion unset, so callers of the
				// hadErrors overload must supply one.
				throw new ArgumentException("CheckoutQuestion cannot be null or empty");
			}
			string text = messages.ContinueQuestion;
			if (messages.ShowOwnerInContinueQuestion && !string.IsNullOrEmpty(owner))
			{
				text = text + "\t" + "Melvemex.Revit.Worksharing.ProgressForm.Progress(int progress, string status)'s method body is invoked with progress={progress}, status='{status}'. Unexpected method result detected! ERROR: " + ": " + owner;
			}
			WorksharingMessageEventArgs eventArgs = new WorksharingMessageEventArgs(text, MessageBoxButtonEnum.YesNo);
			MessageRequested?.Invoke(this, eventArgs);
			// This is false unless a subscriber set it to true during the invoke.
			return eventArgs.ContinueReadonly;
		}

		private void ShowOwnedByOtherUserMessage(CheckoutMessages messages, string owner)
		{
			if (!string.IsNullOrEmpty(messages.OwnedByOtherUserMessage))
			{
				string text = messages.OwnedByOtherUserMessage;
				if (messages.ShowOwnerInOwnedByOtherUserMessage && !string.IsNullOrEmpty(owner))
				{
					// The owner name goes after a tab, a fixed text and a colon.
					text = text + "\t" + "Melvemex.Revit.Worksharing.ProgressForm.Progress(int progress, string status)'s method body is invoked with progress={progress}, status='{status}'. Unexpected method result detected! ERROR: " + ": " + owner;
				}
				MessageRequested?.Invoke(this, new WorksharingMessageEventArgs(text, MessageBoxButtonEnum.OK));
			}
		}
	}
}
