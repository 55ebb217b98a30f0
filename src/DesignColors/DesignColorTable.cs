/*
 * Looks up short code strings and turns them into Revit colors (Autodesk.Revit.DB.Color) plus a
 * display name. The static constructor builds a code-to-definition table once, and every key and
 * value in it comes from ProtectedStrings.Store by integer id, after RuntimeInitializer has been
 * initialized. TryGetColor looks up a code, splits its definition into four tokens and reads the
 * last three as red, green and blue bytes. Callers need no setup call, because the runtime runs
 * the static constructor before the first use of the class, and no member changes the table after
 * that.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DesignColors
{
	/// <summary>
	/// Static and stateless apart from the one table, so every caller shares the same lookup data
	/// and no instance has to be created or disposed.
	/// </summary>
	public static class DesignColorTable
	{
		/// <summary>
		/// Maps a code to a definition string that TryGetColor parses. It is assigned only in the
		/// static constructor, and because it is private, only this class can read or change it.
		/// Once built it is only read, so concurrent lookups from several threads do not race with
		/// any write. Keys use the dictionary's default string comparer, which is ordinal and
		/// case-sensitive, so a code differing only in letter case is not found.
		/// </summary>
		private static readonly Dictionary<string, string> ColorsByCode;
		/// <summary>
		/// Returns true only when the code is in the table and its definition parses into exactly
		/// four tokens. In that case colorName and color are both set; in every other case
		/// colorName is empty, color is null and the result is false. A definition token that is
		/// not a number from 0 to 255 does not give false: Convert.ToByte throws, so callers that
		/// read untrusted table data should expect FormatException or OverflowException.
		/// </summary>
		public static bool TryGetColor(string code, out string colorName, out Autodesk.Revit.DB.Color color)
		{
			// The out parameters are given their failure values first, so each path that reaches
			// return false leaves them empty and null without resetting them again.
			colorName = string.Empty;
			color = null;
			// Blank or null codes are rejected before the lookup. Dictionary.TryGetValue throws
			// ArgumentNullException on a null key, so this order keeps a null code from throwing
			// and makes it a plain false instead.
			if (string.IsNullOrWhiteSpace(code) == false && ColorsByCode.TryGetValue(code, out var definition))
			{
				// A key whose definition is null, empty or only whitespace is treated as not found
				// rather than being split.
				if (string.IsNullOrWhiteSpace(definition) == false)
				{
				    // Both space and hyphen act as separators, and empty entries are dropped, so
				    // runs of mixed separators count as one. For example, "A 10 20-30" and "A
				    // 10--20 30" both give the tokens A, 10, 20 and 30. A leading minus on a
				    // number is also removed as a separator, so "-5" becomes "5" and parses as 5.
				    var parts = definition.Split(new char[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries);
				    // Exactly four tokens are required: one leading token, which is not used here,
				    // and three color channels. A definition with three or five tokens fails the
				    // match and gives false, not a partial color.
				    if (parts.Count() == 4)
				    {
				        // The display name is a stored prefix string with the code added directly
				        // after it, with no separator added by this code. A code such as "B7"
				        // therefore always ends the name unchanged, whatever the prefix is.
				        colorName = ProtectedStrings.Store.Get(222004) + code;
				        // Tokens one, two and three become the red, green and blue bytes of the
				        // Revit color, in that order. Tracing "A 10 20-30" gives Color(10, 20,
				        // 30). A token such as "300" overflows a byte and makes Convert.ToByte
				        // throw instead of returning false.
				        color = new Autodesk.Revit.DB.Color(Convert.ToByte(parts[1]), Convert.ToByte(parts[2]), Convert.ToByte(parts[3]));
				        // Success is reported only after both out values are assigned, so a caller
				        // never sees true with a null color.
				        return true;
				    }
				}
			}
			// This is the shared failure exit for an unknown, blank or unparsable code. The values
			// set at the start of the method are still in place here.
			return false;
		}
		/// <summary>
		/// The runtime runs this once per application domain, before the first access to
		/// TryGetColor, and does not let another thread use the class until it finishes. If
		/// anything here throws, the type fails with TypeInitializationException, and every later
		/// call to TryGetColor throws as well rather than retrying.
		/// </summary>
		static DesignColorTable()
		{
			// This call comes before building the table, so it finishes before any of the
			// ProtectedStrings.Store.Get calls below. Moving it after the initializer would change
			// the order in which these two shown components are first used.
			RuntimeInitializer.Instance.Initialize();
			// Each pair is added with Dictionary.Add, in source order, so two entries whose key
			// ids give the same string would throw ArgumentException and fail the static
			// constructor. Values may repeat: two pairs use the same value id and so map different
			// codes to one definition. When you add an entry, its value must keep the four-token
			// form that TryGetColor parses.
			ColorsByCode = new Dictionary<string, string>
{
{ ProtectedStrings.Store.Get(222020), ProtectedStrings.Store.Get(222040) },
{ ProtectedStrings.Store.Get(222074), ProtectedStrings.Store.Get(222094) },
{ ProtectedStrings.Store.Get(222128), ProtectedStrings.Store.Get(222148) },
{ ProtectedStrings.Store.Get(222182), ProtectedStrings.Store.Get(222202) },
{ ProtectedStrings.Store.Get(222236), ProtectedStrings.Store.Get(222256) },
{ ProtectedStrings.Store.Get(222290), ProtectedStrings.Store.Get(222310) },
{ ProtectedStrings.Store.Get(222344), ProtectedStrings.Store.Get(222364) },
{ ProtectedStrings.Store.Get(222398), ProtectedStrings.Store.Get(222418) },
{ ProtectedStrings.Store.Get(222452), ProtectedStrings.Store.Get(222472) },
{ ProtectedStrings.Store.Get(222506), ProtectedStrings.Store.Get(222526) },
{ ProtectedStrings.Store.Get(222560), ProtectedStrings.Store.Get(222580) },
{ ProtectedStrings.Store.Get(222614), ProtectedStrings.Store.Get(222634) },
{ ProtectedStrings.Store.Get(222668), ProtectedStrings.Store.Get(222688) },
{ ProtectedStrings.Store.Get(222722), ProtectedStrings.Store.Get(222742) },
{ ProtectedStrings.Store.Get(222776), ProtectedStrings.Store.Get(222796) },
{ ProtectedStrings.Store.Get(222830), ProtectedStrings.Store.Get(222850) },
{ ProtectedStrings.Store.Get(222884), ProtectedStrings.Store.Get(222904) },
{ ProtectedStrings.Store.Get(222938), ProtectedStrings.Store.Get(222958) },
{ ProtectedStrings.Store.Get(222992), ProtectedStrings.Store.Get(223012) },
{ ProtectedStrings.Store.Get(223046), ProtectedStrings.Store.Get(223066) },
{ ProtectedStrings.Store.Get(223100), ProtectedStrings.Store.Get(223120) },
{ ProtectedStrings.Store.Get(223154), ProtectedStrings.Store.Get(223174) },
{ ProtectedStrings.Store.Get(223208), ProtectedStrings.Store.Get(223228) },
{ ProtectedStrings.Store.Get(223262), ProtectedStrings.Store.Get(223282) },
{ ProtectedStrings.Store.Get(223316), ProtectedStrings.Store.Get(223336) },
{ ProtectedStrings.Store.Get(223370), ProtectedStrings.Store.Get(223390) },
{ ProtectedStrings.Store.Get(223424), ProtectedStrings.Store.Get(223444) },
{ ProtectedStrings.Store.Get(223478), ProtectedStrings.Store.Get(223498) },
{ ProtectedStrings.Store.Get(223532), ProtectedStrings.Store.Get(223552) },
{ ProtectedStrings.Store.Get(223586), ProtectedStrings.Store.Get(223606) },
{ ProtectedStrings.Store.Get(223640), ProtectedStrings.Store.Get(223660) },
{ ProtectedStrings.Store.Get(223694), ProtectedStrings.Store.Get(223714) },
{ ProtectedStrings.Store.Get(223748), ProtectedStrings.Store.Get(223768) },
{ ProtectedStrings.Store.Get(223802), ProtectedStrings.Store.Get(223822) },
{ ProtectedStrings.Store.Get(223856), ProtectedStrings.Store.Get(223876) },
{ ProtectedStrings.Store.Get(223910), ProtectedStrings.Store.Get(223930) },
{ ProtectedStrings.Store.Get(223964), ProtectedStrings.Store.Get(223984) },
{ ProtectedStrings.Store.Get(224018), ProtectedStrings.Store.Get(224038) },
{ ProtectedStrings.Store.Get(224072), ProtectedStrings.Store.Get(224092) },
{ ProtectedStrings.Store.Get(224126), ProtectedStrings.Store.Get(224146) },
{ ProtectedStrings.Store.Get(224180), ProtectedStrings.Store.Get(224200) },
{ ProtectedStrings.Store.Get(224234), ProtectedStrings.Store.Get(224254) },
{ ProtectedStrings.Store.Get(224288), ProtectedStrings.Store.Get(224308) },
{ ProtectedStrings.Store.Get(224342), ProtectedStrings.Store.Get(224362) },
{ ProtectedStrings.Store.Get(224396), ProtectedStrings.Store.Get(224416) },
{ ProtectedStrings.Store.Get(224450), ProtectedStrings.Store.Get(224470) },
{ ProtectedStrings.Store.Get(224504), ProtectedStrings.Store.Get(224524) },
{ ProtectedStrings.Store.Get(224558), ProtectedStrings.Store.Get(224578) },
{ ProtectedStrings.Store.Get(224612), ProtectedStrings.Store.Get(224632) },
{ ProtectedStrings.Store.Get(224666), ProtectedStrings.Store.Get(224686) },
{ ProtectedStrings.Store.Get(224720), ProtectedStrings.Store.Get(224740) },
{ ProtectedStrings.Store.Get(224774), ProtectedStrings.Store.Get(224794) },
{ ProtectedStrings.Store.Get(224828), ProtectedStrings.Store.Get(224848) },
{ ProtectedStrings.Store.Get(224882), ProtectedStrings.Store.Get(224902) },
{ ProtectedStrings.Store.Get(224936), ProtectedStrings.Store.Get(224956) },
{ ProtectedStrings.Store.Get(224990), ProtectedStrings.Store.Get(225010) },
{ ProtectedStrings.Store.Get(225044), ProtectedStrings.Store.Get(225064) },
{ ProtectedStrings.Store.Get(225098), ProtectedStrings.Store.Get(225118) },
{ ProtectedStrings.Store.Get(225152), ProtectedStrings.Store.Get(225172) },
{ ProtectedStrings.Store.Get(225206), ProtectedStrings.Store.Get(225226) },
{ ProtectedStrings.Store.Get(225260), ProtectedStrings.Store.Get(225280) },
{ ProtectedStrings.Store.Get(225314), ProtectedStrings.Store.Get(225334) },
{ ProtectedStrings.Store.Get(225368), ProtectedStrings.Store.Get(225388) },
{ ProtectedStrings.Store.Get(225422), ProtectedStrings.Store.Get(225442) },
{ ProtectedStrings.Store.Get(225476), ProtectedStrings.Store.Get(225496) },
{ ProtectedStrings.Store.Get(225530), ProtectedStrings.Store.Get(225550) },
{ ProtectedStrings.Store.Get(225584), ProtectedStrings.Store.Get(225604) },
{ ProtectedStrings.Store.Get(225638), ProtectedStrings.Store.Get(225658) },
{ ProtectedStrings.Store.Get(225692), ProtectedStrings.Store.Get(225712) },
{ ProtectedStrings.Store.Get(225746), ProtectedStrings.Store.Get(225766) },
{ ProtectedStrings.Store.Get(225800), ProtectedStrings.Store.Get(225820) },
{ ProtectedStrings.Store.Get(225854), ProtectedStrings.Store.Get(225874) },
{ ProtectedStrings.Store.Get(225908), ProtectedStrings.Store.Get(225928) },
{ ProtectedStrings.Store.Get(225962), ProtectedStrings.Store.Get(225982) },
{ ProtectedStrings.Store.Get(226016), ProtectedStrings.Store.Get(226036) },
{ ProtectedStrings.Store.Get(226070), ProtectedStrings.Store.Get(226090) },
{ ProtectedStrings.Store.Get(226124), ProtectedStrings.Store.Get(226144) },
{ ProtectedStrings.Store.Get(226178), ProtectedStrings.Store.Get(226198) },
{ ProtectedStrings.Store.Get(226232), ProtectedStrings.Store.Get(226252) },
{ ProtectedStrings.Store.Get(226286), ProtectedStrings.Store.Get(226306) },
{ ProtectedStrings.Store.Get(226340), ProtectedStrings.Store.Get(226360) },
{ ProtectedStrings.Store.Get(226394), ProtectedStrings.Store.Get(226414) },
{ ProtectedStrings.Store.Get(226448), ProtectedStrings.Store.Get(226468) },
{ ProtectedStrings.Store.Get(226502), ProtectedStrings.Store.Get(226522) },
{ ProtectedStrings.Store.Get(226556), ProtectedStrings.Store.Get(226468) },
{ ProtectedStrings.Store.Get(226576), ProtectedStrings.Store.Get(226596) },
{ ProtectedStrings.Store.Get(226630), ProtectedStrings.Store.Get(226650) },
{ ProtectedStrings.Store.Get(226684), ProtectedStrings.Store.Get(226704) },
{ ProtectedStrings.Store.Get(226738), ProtectedStrings.Store.Get(226758) },
{ ProtectedStrings.Store.Get(226792), ProtectedStrings.Store.Get(226812) },
{ ProtectedStrings.Store.Get(226846), ProtectedStrings.Store.Get(226866) },
{ ProtectedStrings.Store.Get(226900), ProtectedStrings.Store.Get(226920) },
{ ProtectedStrings.Store.Get(226954), ProtectedStrings.Store.Get(226974) },
{ ProtectedStrings.Store.Get(227008), ProtectedStrings.Store.Get(227028) },
{ ProtectedStrings.Store.Get(227062), ProtectedStrings.Store.Get(227082) },
{ ProtectedStrings.Store.Get(227116), ProtectedStrings.Store.Get(227136) },
{ ProtectedStrings.Store.Get(227170), ProtectedStrings.Store.Get(227190) },
{ ProtectedStrings.Store.Get(227224), ProtectedStrings.Store.Get(227244) },
{ ProtectedStrings.Store.Get(227278), ProtectedStrings.Store.Get(227298) },
{ ProtectedStrings.Store.Get(227332), ProtectedStrings.Store.Get(227352) },
{ ProtectedStrings.Store.Get(227386), ProtectedStrings.Store.Get(227406) },
{ ProtectedStrings.Store.Get(227440), ProtectedStrings.Store.Get(227460) },
{ ProtectedStrings.Store.Get(227494), ProtectedStrings.Store.Get(227514) },
{ ProtectedStrings.Store.Get(227548), ProtectedStrings.Store.Get(227568) },
{ ProtectedStrings.Store.Get(227602), ProtectedStrings.Store.Get(227622) },
{ ProtectedStrings.Store.Get(227656), ProtectedStrings.Store.Get(227676) },
{ ProtectedStrings.Store.Get(227710), ProtectedStrings.Store.Get(227730) },
{ ProtectedStrings.Store.Get(227764), ProtectedStrings.Store.Get(227784) },
{ ProtectedStrings.Store.Get(227818), ProtectedStrings.Store.Get(227838) },
{ ProtectedStrings.Store.Get(227872), ProtectedStrings.Store.Get(227892) },
{ ProtectedStrings.Store.Get(227926), ProtectedStrings.Store.Get(227946) },
{ ProtectedStrings.Store.Get(227980), ProtectedStrings.Store.Get(228000) },
{ ProtectedStrings.Store.Get(228034), ProtectedStrings.Store.Get(228054) },
{ ProtectedStrings.Store.Get(228088), ProtectedStrings.Store.Get(228108) },
{ ProtectedStrings.Store.Get(228142), ProtectedStrings.Store.Get(228162) },
{ ProtectedStrings.Store.Get(228196), ProtectedStrings.Store.Get(228216) },
{ ProtectedStrings.Store.Get(228250), ProtectedStrings.Store.Get(228270) },
{ ProtectedStrings.Store.Get(228304), ProtectedStrings.Store.Get(228324) },
{ ProtectedStrings.Store.Get(228358), ProtectedStrings.Store.Get(228378) },
{ ProtectedStrings.Store.Get(228412), ProtectedStrings.Store.Get(228432) },
{ ProtectedStrings.Store.Get(228466), ProtectedStrings.Store.Get(228486) },
{ ProtectedStrings.Store.Get(228520), ProtectedStrings.Store.Get(228540) },
{ ProtectedStrings.Store.Get(228574), ProtectedStrings.Store.Get(228594) },
{ ProtectedStrings.Store.Get(228628), ProtectedStrings.Store.Get(228648) },
{ ProtectedStrings.Store.Get(228682), ProtectedStrings.Store.Get(228702) },
{ ProtectedStrings.Store.Get(228736), ProtectedStrings.Store.Get(228756) },
{ ProtectedStrings.Store.Get(228790), ProtectedStrings.Store.Get(228810) },
{ ProtectedStrings.Store.Get(228844), ProtectedStrings.Store.Get(228864) },
{ ProtectedStrings.Store.Get(228898), ProtectedStrings.Store.Get(228918) },
{ ProtectedStrings.Store.Get(228952), ProtectedStrings.Store.Get(228972) },
{ ProtectedStrings.Store.Get(229006), ProtectedStrings.Store.Get(229026) },
{ ProtectedStrings.Store.Get(229060), ProtectedStrings.Store.Get(229080) },
{ ProtectedStrings.Store.Get(229114), ProtectedStrings.Store.Get(229134) },
{ ProtectedStrings.Store.Get(229168), ProtectedStrings.Store.Get(229188) },
{ ProtectedStrings.Store.Get(229222), ProtectedStrings.Store.Get(229242) },
{ ProtectedStrings.Store.Get(229276), ProtectedStrings.Store.Get(229296) },
{ ProtectedStrings.Store.Get(229330), ProtectedStrings.Store.Get(229350) },
{ ProtectedStrings.Store.Get(229384), ProtectedStrings.Store.Get(229404) },
{ ProtectedStrings.Store.Get(229438), ProtectedStrings.Store.Get(229458) },
{ ProtectedStrings.Store.Get(229492), ProtectedStrings.Store.Get(229512) },
{ ProtectedStrings.Store.Get(229546), ProtectedStrings.Store.Get(229566) },
{ ProtectedStrings.Store.Get(229600), ProtectedStrings.Store.Get(229620) },
{ ProtectedStrings.Store.Get(229654), ProtectedStrings.Store.Get(229674) },
{ ProtectedStrings.Store.Get(229708), ProtectedStrings.Store.Get(229728) },
{ ProtectedStrings.Store.Get(229762), ProtectedStrings.Store.Get(229782) },
{ ProtectedStrings.Store.Get(229816), ProtectedStrings.Store.Get(229836) },
{ ProtectedStrings.Store.Get(229870), ProtectedStrings.Store.Get(229890) },
{ ProtectedStrings.Store.Get(229924), ProtectedStrings.Store.Get(229944) },
{ ProtectedStrings.Store.Get(229978), ProtectedStrings.Store.Get(229998) },
{ ProtectedStrings.Store.Get(230032), ProtectedStrings.Store.Get(230052) },
{ ProtectedStrings.Store.Get(230086), ProtectedStrings.Store.Get(230106) },
{ ProtectedStrings.Store.Get(230140), ProtectedStrings.Store.Get(230160) },
{ ProtectedStrings.Store.Get(230194), ProtectedStrings.Store.Get(230214) },
{ ProtectedStrings.Store.Get(230248), ProtectedStrings.Store.Get(230268) },
{ ProtectedStrings.Store.Get(230302), ProtectedStrings.Store.Get(230322) },
{ ProtectedStrings.Store.Get(230356), ProtectedStrings.Store.Get(230376) },
{ ProtectedStrings.Store.Get(230410), ProtectedStrings.Store.Get(230430) },
{ ProtectedStrings.Store.Get(230464), ProtectedStrings.Store.Get(230484) },
{ ProtectedStrings.Store.Get(230518), ProtectedStrings.Store.Get(230538) },
{ ProtectedStrings.Store.Get(230572), ProtectedStrings.Store.Get(230592) },
{ ProtectedStrings.Store.Get(230626), ProtectedStrings.Store.Get(230646) },
{ ProtectedStrings.Store.Get(230680), ProtectedStrings.Store.Get(230700) },
{ ProtectedStrings.Store.Get(230734), ProtectedStrings.Store.Get(230754) },
{ ProtectedStrings.Store.Get(230788), ProtectedStrings.Store.Get(230808) },
{ ProtectedStrings.Store.Get(230842), ProtectedStrings.Store.Get(230862) },
{ ProtectedStrings.Store.Get(230896), ProtectedStrings.Store.Get(230916) },
{ ProtectedStrings.Store.Get(230950), ProtectedStrings.Store.Get(230970) },
{ ProtectedStrings.Store.Get(231004), ProtectedStrings.Store.Get(231024) },
{ ProtectedStrings.Store.Get(231058), ProtectedStrings.Store.Get(231078) },
{ ProtectedStrings.Store.Get(231112), ProtectedStrings.Store.Get(231132) },
{ ProtectedStrings.Store.Get(231166), ProtectedStrings.Store.Get(231186) },
{ ProtectedStrings.Store.Get(231220), ProtectedStrings.Store.Get(231240) },
{ ProtectedStrings.Store.Get(231274), ProtectedStrings.Store.Get(231294) },
{ ProtectedStrings.Store.Get(231328), ProtectedStrings.Store.Get(231348) },
{ ProtectedStrings.Store.Get(231382), ProtectedStrings.Store.Get(231402) },
{ ProtectedStrings.Store.Get(231436), ProtectedStrings.Store.Get(231456) },
{ ProtectedStrings.Store.Get(231490), ProtectedStrings.Store.Get(231510) },
{ ProtectedStrings.Store.Get(231544), ProtectedStrings.Store.Get(231564) },
{ ProtectedStrings.Store.Get(231598), ProtectedStrings.Store.Get(231618) },
{ ProtectedStrings.Store.Get(231652), ProtectedStrings.Store.Get(231672) },
{ ProtectedStrings.Store.Get(231706), ProtectedStrings.Store.Get(231726) },
{ ProtectedStrings.Store.Get(231760), ProtectedStrings.Store.Get(231780) },
{ ProtectedStrings.Store.Get(231814), ProtectedStrings.Store.Get(231834) },
{ ProtectedStrings.Store.Get(231868), ProtectedStrings.Store.Get(231888) },
{ ProtectedStrings.Store.Get(231922), ProtectedStrings.Store.Get(231942) },
{ ProtectedStrings.Store.Get(231976), ProtectedStrings.Store.Get(231996) },
{ ProtectedStrings.Store.Get(232030), ProtectedStrings.Store.Get(232050) },
{ ProtectedStrings.Store.Get(232084), ProtectedStrings.Store.Get(232104) },
{ ProtectedStrings.Store.Get(232138), ProtectedStrings.Store.Get(232158) },
{ ProtectedStrings.Store.Get(232192), ProtectedStrings.Store.Get(232212) },
{ ProtectedStrings.Store.Get(232246), ProtectedStrings.Store.Get(232266) },
{ ProtectedStrings.Store.Get(232300), ProtectedStrings.Store.Get(232320) },
{ ProtectedStrings.Store.Get(232354), ProtectedStrings.Store.Get(232374) },
{ ProtectedStrings.Store.Get(232408), ProtectedStrings.Store.Get(232428) },
{ ProtectedStrings.Store.Get(232462), ProtectedStrings.Store.Get(232482) },
{ ProtectedStrings.Store.Get(232516), ProtectedStrings.Store.Get(232536) },
{ ProtectedStrings.Store.Get(232570), ProtectedStrings.Store.Get(232590) },
{ ProtectedStrings.Store.Get(232624), ProtectedStrings.Store.Get(232644) },
{ ProtectedStrings.Store.Get(232678), ProtectedStrings.Store.Get(232698) },
{ ProtectedStrings.Store.Get(232732), ProtectedStrings.Store.Get(232752) },
{ ProtectedStrings.Store.Get(232786), ProtectedStrings.Store.Get(232806) },
{ ProtectedStrings.Store.Get(232840), ProtectedStrings.Store.Get(232860) },
{ ProtectedStrings.Store.Get(232894), ProtectedStrings.Store.Get(232914) },
{ ProtectedStrings.Store.Get(232948), ProtectedStrings.Store.Get(232968) },
{ ProtectedStrings.Store.Get(233002), ProtectedStrings.Store.Get(233022) },
{ ProtectedStrings.Store.Get(233056), ProtectedStrings.Store.Get(233076) },
{ ProtectedStrings.Store.Get(233110), ProtectedStrings.Store.Get(233130) },
{ ProtectedStrings.Store.Get(233164), ProtectedStrings.Store.Get(233184) },
{ ProtectedStrings.Store.Get(233218), ProtectedStrings.Store.Get(233238) },
{ ProtectedStrings.Store.Get(233272), ProtectedStrings.Store.Get(233292) },
{ ProtectedStrings.Store.Get(233326), ProtectedStrings.Store.Get(230970) },
{ ProtectedStrings.Store.Get(233346), ProtectedStrings.Store.Get(233366) },
{ ProtectedStrings.Store.Get(233400), ProtectedStrings.Store.Get(233420) }
}
// The field is assigned only when the whole initializer has finished. If any Store.Get call or Add
// throws partway through, ColorsByCode is never set, and the static constructor fails as a whole.
;
		}
	}
}
