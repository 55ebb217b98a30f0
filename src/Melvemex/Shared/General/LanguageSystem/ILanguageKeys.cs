namespace Melvemex.Shared.General.LanguageSystem
{
  /// <summary>
  /// Gives COM clients the language manager.
  /// </summary>
  public interface ILanguageKeys
  {
    ILanguageManager Instance { get; }
  }
}
