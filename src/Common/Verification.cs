using System;

namespace Common
{
    /// <summary>
    /// Global class as a storage for general purpose functions
    /// </summary>
    class Verification
    {
        #region Functions

        /// <summary>
        /// Verification of a variable to null by an exception
        /// </summary>
        /// <param name="variable">The variable</param>
        /// <param name="variableName">The variable Name</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void VerifyNotNull(object variable, string variableName)
        {
            // Compares by reference; a boxed value type is never null.
            if (variable == null)
            {
                throw new ArgumentNullException(variableName);
            }
        }

        /// <summary>
        /// Verification of a variable to a certain value
        /// </summary>
        /// <param name="variable">The variable</param>
        /// <param name="message">The verification message</param>
        /// <param name="variableName">The variable Name</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void VerifyCondition(bool variable, string message, string variableName)
        {
            // Throws when the condition is false; message and variableName are passed to
            // ArgumentException unchanged.
            if (!variable)
            {
                throw new ArgumentException(message, variableName);   //#BCSCEXC00
            }
        }

        #endregion
    }//Verification
}//Common
