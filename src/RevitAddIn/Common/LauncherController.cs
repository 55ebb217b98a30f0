namespace RevitAddIn.Common
{
    /// <summary>
    /// The one launcher controller of the session, made on first read of Current.
    /// </summary>
    public class LauncherController
    {
        public static LauncherController Current { get; } = new LauncherController();
    }
}
