using System;
using System.Linq;

namespace HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO
{
	public static class TextCodes
	{
		/// <summary>
		/// Packs a code: first two characters of the group in the top two bytes, the number in the
		/// low 16 bits. Example: group "EN" and 5 give 0x454E0005.
		/// </summary>
		public static int Pack(string a, int b)
		{
			if (string.IsNullOrWhiteSpace(a))
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277532));
			}
			// Groups longer than two letters are rejected; only the first two characters are used.
			if (a.Trim().Length > 2)
			{
				throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277532));
			}
			if (b < 0)
			{
				throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277570));
			}
			// Only the low byte of each character and the low 16 bits of the number survive, so
			// numbers above 65535 wrap.
			return ((Enumerable.ElementAt<char>(a, 0) & 255) << 24 | (Enumerable.ElementAt<char>(a, 1) & 255) << 16 | (b & 65535));
		}

		public static bool GetGroup(string a, out string b)
		{
			// The group is the first two letters of the key, upper-cased; a shorter key yields
			// false and an empty group.
			if (!string.IsNullOrWhiteSpace(a) && a.Length > 1)
			{
				b = a.Substring(0, 2).ToUpper();
				return !string.IsNullOrWhiteSpace(b);
			}
			b = string.Empty;
			return false;
		}

		public static string GetGroup(int a)
		{
			// Zero and negative codes are rejected, so a code whose top byte has its high bit set
			// cannot be decoded here.
			if (a <= 0)
			{
				throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277594));
			}
			char b = (char)((a & 4278190080L) >> 24);
			char c = (char)((a & 16711680) >> 16);
			return string.Format(AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20322)], b, c).ToUpper();
		}

		/// <summary>
		/// Splits a packed code back into its group letters and number; succeeds only if the number
		/// part is above zero.
		/// </summary>
		public static bool TryUnpack(int a, out string b, out int c)
		{
			char d = (char)((a & 4278190080L) >> 24);
			char e = (char)((a & 16711680) >> 16);
			b = string.Format(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20322), d, e).ToUpper();
			c = (a & 65535);
			return !string.IsNullOrWhiteSpace(b) && c > 0;
		}
	}
}
