namespace Melvemex.MiriNor.Shared.Revit.BL.Shared
{
    /// <summary>
    /// Argument checks on any object.
    /// </summary>
    public static class CheckExtensions
    {
        /// <summary>
        /// Fails the command when the value is null, naming it.
        /// </summary>
        public static void CheckNull(this object value, string name) => Assertions.Assert.NotNull(value, name);
    }
}
