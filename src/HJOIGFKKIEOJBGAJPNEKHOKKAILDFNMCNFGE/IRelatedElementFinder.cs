/*
 * Contract that, given one switch range subcomponent, returns a list of related subcomponents.
 */
using System.Collections.Generic;
using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
	public interface IRelatedElementFinder
	{
		List<SwitchRangeSubComponents> GetRelatedElements(SwitchRangeSubComponents element);
	}
}
