using System;

namespace MOFJNFEONOPJEELMJLAENBNKEJMLHLADLHFF
{
    /// <summary>
    /// Exception handler under an obfuscated name: hands on to ExceptionHandling.ExceptionHandler.
    /// </summary>
    public static class NMJEKFAHAMCNEGOHDGHLFGEOGHEBOHEPCKGJ
    {
        public static void GAANBHLGICFIAGHEJHPIGDBAJENCPLNMLODK(string policyName, Exception exception)
        {
            ExceptionHandling.ExceptionHandler.Handle(policyName, exception);
        }
    }
}
