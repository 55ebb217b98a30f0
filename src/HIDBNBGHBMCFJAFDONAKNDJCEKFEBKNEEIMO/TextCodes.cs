/*
 * Packs a two-character group and a 16-bit number into one int code. The group's characters fill
 * the top two bytes and the number fills the low two. The group recovered from a code or key names
 * the resource that a text loads from.
 */
using System;
using System.Linq;

namespace HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO
{
	public static class TextCodes
	{
		public static int Pack(string group, int number)
		{
			if (string.IsNullOrWhiteSpace(group))
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277532));
			}
			if (group.Trim().Length > 2)
			{
				throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277532));
			}
			if (number < 0)
			{
				throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277570));
			}
			// Each char keeps its low 8 bits and the number keeps its low 16, so 65536 packs as 0.
			// For example, "AB" and 5 give 0x41420005. A one-character group passes the checks,
			// but ElementAt(1) throws.
			return ((Enumerable.ElementAt<char>(group, 0) & 255) << 24 | (Enumerable.ElementAt<char>(group, 1) & 255) << 16 | (number & 65535));
		}

		public static bool GetGroup(string key, out string group)
		{
			if (!string.IsNullOrWhiteSpace(key) && key.Length > 1)
			{
				// Only the first two characters are used, upper-cased, so "ab12" gives "AB".
				group = key.Substring(0, 2).ToUpper();
				return !string.IsNullOrWhiteSpace(group);
			}
			group = string.Empty;
			return false;
		}

		public static string GetGroup(int code)
		{
			if (code <= 0)
			{
				throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277594));
			}
			// The long mask takes the top byte. For example, 0x41420005 yields 'A' and 'B'.
			char first = (char)((code & 4278190080L) >> 24);
			char second = (char)((code & 16711680) >> 16);
			return string.Format(AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20322)], first, second).ToUpper();
		}

		public static bool TryUnpack(int code, out string group, out int number)
		{
			char first = (char)((code & 4278190080L) >> 24);
			char second = (char)((code & 16711680) >> 16);
			group = string.Format(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20322), first, second).ToUpper();
			number = (code & 65535);
			// Returns false when the group is blank or the low 16 bits are zero.
			return !string.IsNullOrWhiteSpace(group) && number > 0;
		}
	}
}
