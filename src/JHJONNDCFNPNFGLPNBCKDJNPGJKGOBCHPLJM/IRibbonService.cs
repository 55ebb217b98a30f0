/*
 * Contract for finding and showing Revit ribbon panels by tab and panel name, and raising
 * CommandRequested when a command is requested.
 */
using System;
using Autodesk.Revit.UI;

namespace JHJONNDCFNPNFGLPNBCKDJNPGJKGOBCHPLJM
{
	public interface IRibbonService
	{
		event EventHandler<CommandRequestedEventArgs> CommandRequested;

		RibbonPanel GetRibbonPanel(string tabName, string panelName);

		void ShowRibbonPanel(string tabName, string panelName);
	}
}
