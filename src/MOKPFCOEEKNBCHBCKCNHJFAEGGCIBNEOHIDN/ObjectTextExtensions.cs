/*
 * ToStringOrEmpty returns String.Empty for null and value.ToString() otherwise. Because it is an
 * extension method, it can be called on a null reference without a NullReferenceException.
 */
using Melvemex.Shared.General.LanguageSystem;
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace MOKPFCOEEKNBCHBCKCNHJFAEGGCIBNEOHIDN
{
    public static class ObjectTextExtensions
    {
        public static String ToStringOrEmpty(this Object value)
        {
            return ((value == null) ? String.Empty : value.ToString());

        }
    }
}
