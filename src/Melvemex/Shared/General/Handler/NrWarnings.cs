namespace Melvemex.Shared.General.Handler
{
    /// <summary>
    /// Numbers of the warnings the argument checks raise.
    /// </summary>
    public enum NrWarnings
    {
        ParameterContentNull = 1
    }
}
