namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Translated UI texts by id: hands on to the language text manager.
    /// </summary>
    public sealed class Translator
    {
        public static Translator Instance { get; } = new Translator();

        public string Translate(int textId)
        {
            return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(textId);
        }
    }
}
