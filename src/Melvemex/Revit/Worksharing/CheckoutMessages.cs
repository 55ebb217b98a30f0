/*
 * Holds the texts and flags that CentralModel uses when it tells the user why a checkout failed.
 * An empty or null text turns off that message. The ContinueQuestion text must be set before the
 * checkout overload that asks whether to continue, or that overload throws. The owner flags add
 * the other user's name to the matching message.
 */
namespace Melvemex.Revit.Worksharing
{
	public class CheckoutMessages
	{
		private string ownedByOtherUserMessage;

		/// <summary>
		/// When true and an owner name is known, the name is added to the owned-by-other-user
		/// message.
		/// </summary>
		private bool showOwnerInOwnedByOtherUserMessage;

		private string outOfSyncMessage;

		private string continueQuestion;

		/// <summary>
		/// Works like the owned-by-other-user flag, but for the continue question.
		/// </summary>
		private bool showOwnerInContinueQuestion;

		public string OwnedByOtherUserMessage
		{
			get
			{
				return ownedByOtherUserMessage;
			}
			set
			{
				ownedByOtherUserMessage = value;
			}
		}

		public bool ShowOwnerInOwnedByOtherUserMessage
		{
			get
			{
				return showOwnerInOwnedByOtherUserMessage;
			}
			set
			{
				showOwnerInOwnedByOtherUserMessage = value;
			}
		}

		public string OutOfSyncMessage
		{
			get
			{
				return outOfSyncMessage;
			}
			set
			{
				outOfSyncMessage = value;
			}
		}

		public string ContinueQuestion
		{
			get
			{
				return continueQuestion;
			}
			set
			{
				continueQuestion = value;
			}
		}

		public bool ShowOwnerInContinueQuestion
		{
			get
			{
				return showOwnerInContinueQuestion;
			}
			set
			{
				showOwnerInContinueQuestion = value;
			}
		}

		/// <summary>
		/// Sets default texts only for the owned-by-other-user and out-of-sync messages.
		/// ContinueQuestion stays null and both owner flags stay false.
		/// </summary>
		public CheckoutMessages()
		{
			OwnedByOtherUserMessage = $"{"Melvemex.Revit.Worksharing.CentralModel" + ".Checkout(ICollection<ElementId> elementIds, CheckoutMessages messages, out bool hadErrors)"}'s method body is invoked with elementIds='({"Melvemex.Revit.Worksharing.CentralModel" + ".Checkout(ICollection<ElementId> elementIds, CheckoutMessages messages, out bool hadErrors)"}'s method body is invoked with elementIds=..'. Unexpected method result detected! ERROR: )'. Unexpected method result detected! ERROR: ";
			OutOfSyncMessage = $"{"Melvemex.Revit.Worksharing.CentralModel" + ".Checkout(ICollection<ElementId> elementIds, CheckoutMessages messages, out bool hadErrors)"}'s method body is invoked with elementIds='({"Melvemex.Revit.Worksharing.CentralModel" + ".Checkout(ICollection<ElementId> elementIds, CheckoutMessages messages, out bool hadErrors)"}'s method body is invoked with elementIds=..'. Unexpected method result detected! ERROR: )'. Unexpected method result detected! ERROR: ";
		}
	}
}
