/*
 * Static helpers that show Revit task dialogs and point the process working directory at the
 * folder holding the running assembly.
 */
using System.IO;
using System.Reflection;
using Autodesk.Revit.UI;

namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
	public class Helper
	{
		public static void MessageBox(string strTitle, string strMessage)
		{
			TaskDialog taskDialog = new TaskDialog(strTitle);
			taskDialog.MainInstruction = strMessage;
			taskDialog.Show();
		}

		public static bool Question(string strTitle, string strMessage, TaskDialogCommonButtons buttons)
		{
			// Only a Yes result counts as true, so No, Cancel or closing the dialog all give
			// false.
			return TaskDialogResult.Yes == TaskDialog.Show(strTitle, strMessage, buttons);
		}

		public static void SetCurrentDirectory()
		{
			string location = Assembly.GetExecutingAssembly().Location;
			if (location != null)
			{
				// The directory is used, not the full file path, because the current directory
				// must be a folder.
				location = Path.GetDirectoryName(location);
				Directory.SetCurrentDirectory(location);
			}
		}
	}
}
