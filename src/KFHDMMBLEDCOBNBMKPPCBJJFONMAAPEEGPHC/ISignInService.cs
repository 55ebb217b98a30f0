/*
 * Sign-in contract; only the parameterless SignIn is not marked Obsolete.
 */
using System;

namespace KFHDMMBLEDCOBNBMKPPCBJJFONMAAPEEGPHC
{
	public interface ISignInService
	{
		bool SignIn();

		[Obsolete]
		bool SignIn(string userName, string password);

		/// <summary>
		/// The overload taking an owner window handle as nint is also Obsolete.
		/// </summary>
		[Obsolete]
		bool SignIn(string userName, string password, nint ownerHandle);
	}
}
