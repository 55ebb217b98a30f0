using System;

namespace AIMLFJOHBNALIPLLMGACMPMJCGBOGIAOPPGC
{
	/// <summary>
	/// Locator that ignores the number or key and always names the same file, built from the given
	/// base name plus a fixed suffix.
	/// </summary>
	internal class FixedDataFileLocator : IDataFileLocator
	{
		private readonly string baseName;
		public FixedDataFileLocator(string baseName)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			if (string.IsNullOrWhiteSpace(baseName))
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(278072));
			}
			this.baseName = baseName;
		}

		/// <summary>
		/// Returns the data file name for the specified message number
		/// </summary>
		/// <param name="number">A message number</param>
		/// <returns>The data file name</returns>
		public string GetDataFileName(int number)
		{
			// The number is not used. Every message resolves to the one file.
			return this.baseName + AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(278100)];
		}

		/// <summary>
		/// Returns the data file name for the specified message key
		/// </summary>
		/// <param name="key">A message key</param>
		/// <returns>The data file name</returns>
		public string GetDataFileName(string key)
		{
			return this.baseName + AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(278100)];
		}
	}
}
