namespace Melvemex.Shared.General.LanguageSystem
{
  /// <summary>
  /// Texts of the language system by id or key.
  /// </summary>
  public interface ILanguageManager
  {
    string GetStringWithFallBack(int id, FallBack fallBack, params object[] parameters);

    string GetString(string languageCode, int id, FallBack fallBack);

    string GetString(string languageCode, string key, FallBack fallBack);
  }
}
