/*
 * Provides Revit helpers for analysis and worksharing: a selection filter that lets the user pick
 * only Space elements, a progress indicator that writes a step fraction to the status bar, a
 * helper that creates a local copy of a central model and opens it with the worksets listed for
 * it, and dialog-based worksharing messages. WorksharingUserInteraction creates its own
 * WorksharingUserOptions and reads the message IDs and owner flags from it on every call. An ID of
 * -1 switches a message off, and the continue-question ID starts at -1, so callers must set it
 * before asking that question.
 */
namespace CALVARA.Application_CP__Analysis_Tools.BL.Analysis {
using System;

using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB.Mechanical;
using Melvemex.Shared.StabiCAD.InterfaceLayer;
using Melvemex.DaltavoCAD.Shared.Revit.BL.Platform;

public class SpaceSelectionFilter : ISelectionFilter
{

		/// <summary>
		/// Accepts an element only if it is a Space. Any other element, including null, fails the
		/// type test and is rejected.
		/// </summary>
		public bool AllowElement(Autodesk.Revit.DB.Element element)
		{
			if ((((object)element) is Space) == false)
			{
				return false;
			}
            
			return true;
		}
        
		/// <summary>
		/// Always rejects references, so picking works on whole elements only and never on faces,
		/// edges or points.
		/// </summary>
		public bool AllowReference(Autodesk.Revit.DB.Reference reference, Autodesk.Revit.DB.XYZ position)
		{
			return false;
		}
}

public class StatusBarProgressIndicator : IProgressIndicator
{
	private RevitStatusBar statusBar;
	
    private RevitStatusBar StatusBar
    {
        get
        {
            return statusBar;
        }
        set
        {
            statusBar = value;
        }
    }

	private string text;
	
    private string Text
    {
        get
        {
            return text;
        }
        set
        {
            text = value;
        }
    }

	private int stepsCount;
	
    private int StepsCount
    {
        get
        {
            return stepsCount;
        }
        set
        {
            stepsCount = value;
        }
    }

	private int currentStep;
	
    private int CurrentStep
    {
        get
        {
            return currentStep;
        }
        set
        {
            currentStep = value;
        }
    }

        public StatusBarProgressIndicator(string text)
        {
            StatusBar = new RevitStatusBar();
            Text = text;
        }
        /// <summary>
        /// Must be called before Step(). It sets the divisor and resets the counter, so one
        /// indicator can be reused for another run.
        /// </summary>
        public void Start(int iStepsCount)
        {
            StepsCount = iStepsCount;
            CurrentStep = 0;
        }
        public void Step()
        {
            // CurrentStep is read before it is incremented, so the first call reports 0. With 4
            // steps, successive calls report 0, 0.25, 0.5 and 0.75. With StepsCount 0 the double
            // division gives NaN and then infinity instead of throwing.
            StatusBar.SetStatusText(string.Format(CALVARA.StringResources.GetString(252554), Text, (Convert.ToDouble(CurrentStep++) / (double)StepsCount)));
        }
        /// <summary>
        /// Shows the given text as-is and leaves CurrentStep unchanged, so the next Step()
        /// continues the count.
        /// </summary>
        public void Step(string text)
        {
            StatusBar.SetStatusText(text);
        }
}

}//end of namespace CALVARA.Application_CP__Analysis_Tools.BL.Analysis

namespace CALVARA.Application_CP__Analysis_Tools.BL.Worksharing {
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using Melvemex.MiriNor.Shared.Revit.BL.General.Worksharing;

public class LocalModelHelper
{
    public static Document CreateAndOpenLocalModel(Autodesk.Revit.ApplicationServices.Application application, string centralFilePath, string localFilePath)
    {
        ModelPath centralPath  =ModelPathUtils.ConvertUserVisiblePathToModelPath (centralFilePath);
        ModelPath localPath  = ModelPathUtils.ConvertUserVisiblePathToModelPath(localFilePath);
        
        // Creates the local file first. The workset query and the open below both read this local
        // path, not the central one.
        WorksharingUtils.CreateNewLocal(centralPath, localPath);

        // Collects the ID of each workset reported for the new local, so the configuration below
        // opens each of them explicitly.
        IList<WorksetPreview> worksetPreviews = WorksharingUtils.GetUserWorksetInfo(localPath);
        
        List<WorksetId> worksetIds = new List<WorksetId>();
        
        foreach (WorksetPreview preview in worksetPreviews)
        {
            worksetIds.Add(preview.Id);
        }

        WorksetConfiguration worksetConfiguration = new WorksetConfiguration();
        
        worksetConfiguration.Open(worksetIds);
        
        OpenOptions openOptions = new OpenOptions();
        
        openOptions.SetOpenWorksetsConfiguration(worksetConfiguration);

        // Returns the opened local document. Failures from creating, querying or opening are not
        // caught here and reach the caller.
        return application.OpenDocumentFile(localPath, openOptions);
    }
}

public class WorksharingUserInteraction : IWorksharingUserInteraction
{
	private WorksharingUserOptions userOptions;
	
    public WorksharingUserOptions UserOptions
    {
        get
        {
            return userOptions;
        }
        set
        {
            userOptions = value;
        }
    }

    public WorksharingUserInteraction()
    {
        UserOptions = new WorksharingUserOptions();
    }

		public void ShowMessageElementsOutOfSyncWithCentralModelUpdateNotPossible()
		{
				// An ID of -1 disables this message, so nothing is shown and the method just
				// returns.
				if (-1 != UserOptions.OutOfSyncMessageId)
                {
                    _ = TaskDialog.Show(CALVARA.StringResources.GetString(2116), Localization.MessageProvider.GetMessage(UserOptions.OutOfSyncMessageId), TaskDialogCommonButtons.Ok);
                }
            
        }
        
		public void ShowMessageElementsOwnedByOtherUsersUpdateNotPossible(string owner)
		{
				if (-1 != UserOptions.OwnedByOtherUserMessageId)
                {
                    string message;
                    
                    // The owner is put into the message only when the option asks for it and a
                    // name is present. A null or empty owner falls back to the message without it.
                    if ((true == UserOptions.ShowOwnerInOwnedByOtherUserMessage) && (!String.IsNullOrEmpty(owner)))
                    {
                        message = Localization.MessageProvider.GetMessage(UserOptions.OwnedByOtherUserMessageId, owner);
                    }
                    else
                    {
                        message = Localization.MessageProvider.GetMessage(UserOptions.OwnedByOtherUserMessageId);
                    }
                    
                    TaskDialog.Show(CALVARA.StringResources.GetString(2116), message, TaskDialogCommonButtons.Ok);
                }
            
        }
        
		public bool ShowQuestionContinueWithReadOnlyElementsOwnedByOtherUsers(string owner)
		{
            // Unlike the two messages, this question cannot be switched off. An ID of -1 is
            // rejected by this check, and the constructor's default is -1, so ContinueQuestionId
            // must be set first.
            Verification.Ensure.True(-1 != UserOptions.ContinueQuestionId);

            string question;
            
            if (true == UserOptions.ShowOwnerInContinueQuestion && (!String.IsNullOrEmpty(owner)))
            {
                question = Localization.MessageProvider.GetMessage(UserOptions.ContinueQuestionId, owner);
            }
            else
            {
                question = Localization.MessageProvider.GetMessage(UserOptions.ContinueQuestionId);
            }
            
		    // Returns true only when the dialog result is Yes; any other result gives false.
		    return TaskDialogResult.Yes == TaskDialog.Show(CALVARA.StringResources.GetString(2116), question, TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No);
        }

}

/// <summary>
/// Holds the message IDs and owner flags that WorksharingUserInteraction reads on each call, so
/// changes made after construction affect later dialogs.
/// </summary>
public class WorksharingUserOptions
{
	private int ownedByOtherUserMessageId;
	
	private bool showOwnerInOwnedByOtherUserMessage;
	
	private int outOfSyncMessageId;
	
	private int continueQuestionId;
	
	private bool showOwnerInContinueQuestion;
	
    public int OwnedByOtherUserMessageId
    {
        get
        {
            return ownedByOtherUserMessageId;
        }
        set
        {
            ownedByOtherUserMessageId = value;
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
	
	public int OutOfSyncMessageId
    {
        get
        {
            return outOfSyncMessageId;
        }
        set
        {
            outOfSyncMessageId = value;
        }
    }

	public int ContinueQuestionId
    {
        get
        {
            return continueQuestionId;
        }
        set
        {
            continueQuestionId = value;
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
        /// Both owner flags keep their default of false. ContinueQuestionId starts at -1, which the
        /// continue question rejects until a real ID is assigned.
        /// </summary>
        public WorksharingUserOptions()
        {
            OwnedByOtherUserMessageId = 1381370816;
            OutOfSyncMessageId = 1381370813;
            ContinueQuestionId = -1;
        }
}

}//end of namespace CALVARA.Application_CP__Analysis_Tools.BL.Worksharing
