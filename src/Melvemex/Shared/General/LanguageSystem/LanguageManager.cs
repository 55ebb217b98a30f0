namespace Melvemex.Shared.General.LanguageSystem
{
  /// <summary>
  /// Hidden-string lookup: an id hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id
  /// as decimal text), filled with the parameters; a key is its own text.
  /// </summary>
  public class LanguageManager : ILanguageManager
  {
    public string GetStringWithFallBack(int id, FallBack fallBack, params object[] parameters)
    {
      return string.Format(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id), parameters);
    }

    public string GetString(string languageCode, int id, FallBack fallBack)
    {
      return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
    }

    public string GetString(string languageCode, string key, FallBack fallBack)
    {
      return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key);
    }
  }
}
