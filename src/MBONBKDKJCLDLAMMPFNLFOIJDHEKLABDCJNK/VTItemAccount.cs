/*
 * Base for account rows in a DevExpress virtual tree. Column 0 shows the row's Name after it
 * passes through the shared translator, and column 1 shows the AccountName that each subclass
 * supplies. Edits are written back only from column 0.
 */
using System;
using DevExpress.XtraTreeList;
using Melvemex.Shared.General.TransferLayer;
namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public abstract class VTItemAccount : DorriZo_Interface.UiUtility.VirtualTreeItem
	{
		private string userAccountName;

		/// <summary>
		/// Current Account name
		/// </summary>
		public abstract string AccountName { get; }

		/// <summary>
		/// User's accountName
		/// </summary>
		public string UserAccountName
		{
			get { return userAccountName; }
			set { userAccountName = value; }
		}

		public VTItemAccount(DTO dto) : base(dto)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}

		protected override void VirtualTreeGetCellValue(
			DevExpress.XtraTreeList.VirtualTreeGetCellValueInfo info)
		{
			switch (info.Column.AbsoluteIndex)
			{
				case 0:
					// The translated text is only for display. An edit in this column stores the
					// raw new text in Name, so the next read translates it again.
					info.CellData = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(Name);
					break;

				case 1:
					info.CellData = AccountName;
					break;

				// Any column past the first two shows an empty string, not null.
				default:
					info.CellData = String.Empty;
					break;
			}
		}

		protected override void VirtualTreeSetCellValue(
			DevExpress.XtraTreeList.VirtualTreeSetCellValueInfo info)
		{
			// Only column 0 accepts edits. Edits to other columns, including the account column,
			// are dropped.
			switch (info.Column.AbsoluteIndex)
			{
				case 0:
					Name = info.NewCellData.ToString();
					break;
			}
		}
	}
}
