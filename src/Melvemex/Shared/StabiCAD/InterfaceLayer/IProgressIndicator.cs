namespace Melvemex.Shared.StabiCAD.InterfaceLayer
{
    /// <summary>
    /// Shows the progress of a job that runs in a known number of steps.
    /// </summary>
    public interface IProgressIndicator
    {
        void Start(int iStepsCount);

        void Step();

        void Step(string text);
    }
}
