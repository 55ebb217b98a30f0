using CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP;

namespace TranslationSystem
{
	/// <summary>
	/// Translates a text id or key into a language; hands on to the shared translator.
	/// </summary>
	public class Translator
	{
		private static Translator instance;

		public static Translator Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Translator();
				}
				return instance;
			}
		}

		/// <summary>
		/// An id without text gives an empty string, or the id itself when ifNoneDefault is set.
		/// </summary>
		public string Translate(int textId, string languageCode, bool ifNoneDefault)
		{
			string text = string.Empty;
			string error = string.Empty;
			if (!SharedTranslator.GetInstance().FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(languageCode, textId, ref text, ref error) && ifNoneDefault)
			{
				text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(textId);
			}
			return text;
		}

		public string Translate(string key, string languageCode, bool ifNoneDefault)
		{
			string text = string.Empty;
			string error = string.Empty;
			if (!SharedTranslator.GetInstance().BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(languageCode, key, ref text, ref error) && ifNoneDefault)
			{
				text = key;
			}
			return text;
		}

		/// <summary>
		/// The word for a key in the interface language, else the key itself.
		/// </summary>
		public void GetLangWord(string key, ref string text)
		{
			text = Translate(key, Cultures.CultureProvider.ApplicationCulture.Name, true);
		}

		public string GetLangWord(string languageCode, string key)
		{
			return Translate(key, languageCode, true);
		}
	}
}
