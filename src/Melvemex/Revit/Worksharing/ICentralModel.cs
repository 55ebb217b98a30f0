using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Melvemex.Revit.Worksharing
{
	/// <summary>
	/// Worksharing checks and element checkout against the central model.
	/// </summary>
	public interface ICentralModel
	{
		event EventHandler<WorksharingMessageEventArgs> MessageRequested;

		bool IsOwnedByOtherUser(Document document, ElementId id, out string owner);

		bool IsChangedInCentral(Document document, ElementId id);

		bool IsEditable(Document document, ElementId id);

		bool Checkout(Document document, ICollection<ElementId> ids, CheckoutMessages messages);

		bool Checkout(Document document, ICollection<ElementId> ids, CheckoutMessages messages, ref bool hadErrors);
	}
}
