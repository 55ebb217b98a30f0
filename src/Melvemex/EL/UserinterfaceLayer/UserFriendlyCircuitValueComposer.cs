namespace Melvemex.EL.UserinterfaceLayer
{
    /// <summary>
    /// A circuit as the user writes it: its name and its number joined by the splitter.
    /// </summary>
    public static class UserFriendlyCircuitValueComposer
    {
        public const char Const_CircuitSplitter = '/';

        /// <summary>
        /// Splits at the first splitter; a value without one is a name alone.
        /// </summary>
        public static void SplitCircuit(string circuit, out string circuitName, out string circuitNumber)
        {
            int index = (circuit ?? string.Empty).IndexOf(Const_CircuitSplitter);
            circuitName = index < 0 ? circuit : circuit.Substring(0, index);
            circuitNumber = index < 0 ? string.Empty : circuit.Substring(index + 1);
        }
    }
}
