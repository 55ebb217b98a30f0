using System.Globalization;

namespace CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP
{
	/// <summary>
	/// The shared translator. Its texts are hidden-string lookups: a text id gives the id as
	/// decimal text, a key gives the key itself.
	/// </summary>
	public class SharedTranslator
	{
		private static SharedTranslator instance;

		/// <summary>
		/// A language assembly that overrides the one the resource catalog names.
		/// </summary>
		public static string LanguageAssembly { get; set; }

		public string LanguageCurrent { get; set; }

		public string LastErrorMessage { get; set; }

		public static SharedTranslator GetInstance()
		{
			if (instance == null)
			{
				instance = new SharedTranslator();
			}
			return instance;
		}

		public static string FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(int textId)
		{
			string text = string.Empty;
			GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(textId, ref text);
			return text;
		}

		/// <summary>
		/// The text of the id, filled with the values given.
		/// </summary>
		public static string FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(int textId, params object[] args)
		{
			return string.Format(FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(textId), args);
		}

		public bool DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(int textId, ref string text)
		{
			text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(textId);
			return true;
		}

		public bool DCCDHGDPKKCOJMCBFFKOPMBKMGOCACAKJAPF(ref string text, int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
		{
			return DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(textId, ref text);
		}

		public bool EPAJALEGJIFLACMCBLPLNKOICPFOCIDMLNDK(string module, ref string text, int textId, object arg1, object arg2, object arg3, object arg4, object arg5, ref string error)
		{
			return DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(textId, ref text);
		}

		public bool FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string module, int textId, ref string text, ref string error)
		{
			return DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(textId, ref text);
		}

		public bool BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(string module, string key, ref string text, ref string error)
		{
			return LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key, ref text);
		}

		public bool LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(string key, ref string text)
		{
			text = key;
			return !string.IsNullOrEmpty(key);
		}

		public string LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(string key)
		{
			string text = string.Empty;
			LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key, ref text);
			return text;
		}

		/// <summary>
		/// The text id a key stands for, or -1 when the key names none.
		/// </summary>
		public int EJBNJNHCHIDGIPGEAJDIAELPJLGHFDGOPKNN(string key)
		{
			int textId;
			return int.TryParse(key, NumberStyles.Integer, CultureInfo.InvariantCulture, out textId) ? textId : -1;
		}
	}
}
