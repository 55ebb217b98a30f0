/*
 * Contract for completing a switch range group: assigning article IDs to a subcomponent, storing
 * group properties, and finalizing a group.
 */
using System.Collections.Generic;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Enums;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
	public interface IGroupFinalizer
	{
		void AssignArticles(SwitchRangeSubComponents element, List<int> articleIds);

		void StoreProperties(SwitchRangeGroupProperties properties);

		/// <summary>
		/// Takes the old and new properties together, so an implementation can compare them.
		/// </summary>
		FinalizerResult FinalizeGroup(SwitchRangeSubComponents element, SwitchRangeGroupProperties oldProperties, SwitchRangeGroupProperties newProperties);
	}
}
