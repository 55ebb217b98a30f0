// Stands in for Revit's API: Autodesk.Revit.UI.TaskDialog.
using System.Collections.Generic;

namespace Autodesk.Revit.UI;

public class TaskDialog
{
    public static Queue<TaskDialogResult> Answers { get; } = new Queue<TaskDialogResult>();
    public static List<string> Shown { get; } = new List<string>();

    public TaskDialog(string title) { Title = title; }

    public string Title { get; set; }
    public string MainInstruction { get; set; }
    public string MainContent { get; set; }
    public TaskDialogCommonButtons CommonButtons { get; set; } = TaskDialogCommonButtons.Close;

    public TaskDialogResult Show()
    {
        Shown.Add(Title + ": " + MainInstruction + (string.IsNullOrEmpty(MainContent) ? "" : " " + MainContent));
        if (Answers.Count > 0) return Answers.Dequeue();
        if ((CommonButtons & TaskDialogCommonButtons.Ok) != 0) return TaskDialogResult.Ok;
        return (CommonButtons & TaskDialogCommonButtons.Yes) != 0 ? TaskDialogResult.Yes : TaskDialogResult.Close;
    }

    public static TaskDialogResult Show(string title, string mainInstruction) => Show(title, mainInstruction, TaskDialogCommonButtons.Close);
    public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons) =>
        new TaskDialog(title) { MainInstruction = mainInstruction, CommonButtons = buttons }.Show();
}
