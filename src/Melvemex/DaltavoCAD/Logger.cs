namespace Melvemex.DaltavoCAD
{
    /// <summary>
    /// Error log of the DaltavoCAD layer (its callers' bare "Logger" would otherwise name the
    /// Melvemex.Logger namespace): hands on to the MiriNor journal, Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.
    /// </summary>
    public static class Logger
    {
        public static void write_error(string format, params object[] args)
        {
            Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.write_error(format, args);
        }
    }
}
