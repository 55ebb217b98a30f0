namespace Translation
{
	/// <summary>
	/// Hands out the translator the dialogs translate their texts with.
	/// </summary>
	public static class TranslatorFactory
	{
		public static Translator GetTranslator()
		{
			return new Translator();
		}
	}
}
