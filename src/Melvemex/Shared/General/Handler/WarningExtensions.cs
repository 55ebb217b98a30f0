using Melvemex.Shared.General.Exceptions;

namespace Melvemex.Shared.General.Handler
{
    public static class WarningExtensions
    {
        /// <summary>
        /// Throws the warning as an EStabiException when the value is null.
        /// </summary>
        public static void ThrowIfNull(this object value, NrWarnings warning)
        {
            if (value == null)
            {
                throw new EStabiException((int)warning);
            }
        }
    }
}
