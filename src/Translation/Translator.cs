using CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP;

namespace Translation
{
	/// <summary>
	/// Replaces a text by its translation for the current language; hands on to the shared
	/// translator.
	/// </summary>
	public class Translator
	{
		/// <summary>
		/// The text is left as it is when the id has no translation.
		/// </summary>
		public bool Translate(int textId, ref string text)
		{
			string translated = string.Empty;
			if (SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(textId, ref translated))
			{
				text = translated;
				return true;
			}
			return false;
		}
	}
}
