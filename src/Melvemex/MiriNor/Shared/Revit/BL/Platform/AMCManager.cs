using System;
using Autodesk.Revit.UI;

namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
	/// <summary>
	/// Tells the user about errors the add-in cannot recover from.
	/// </summary>
	public static class AMCManager
	{
		public static void CriticalErrorMessage(Exception e)
		{
			TaskDialog.Show(e.GetType().Name, e.Message);
		}
	}
}
