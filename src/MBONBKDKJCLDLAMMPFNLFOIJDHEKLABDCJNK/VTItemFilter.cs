/*
 * Obsolete account-row base. Its only constructor is private, so only types nested inside it can
 * derive from it or build it.
 */
using System;
using Melvemex.Shared.General.TransferLayer;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Use <c>VTItemDTOFilter</c> instead
	/// </summary>
	[Obsolete("Use VTItemDTOFilter instead")]
	public abstract class VTItemFilter : VTItemAccount
	{       
		private VTItemFilter(DTO dto) : base(dto)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
	}
}
