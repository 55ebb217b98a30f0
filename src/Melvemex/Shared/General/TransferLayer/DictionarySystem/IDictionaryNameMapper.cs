namespace Melvemex.Shared.General.TransferLayer.DictionarySystem
{
    /// <summary>
    /// Maps a class name of the dictionaries to the name it has in the dictionaries loaded.
    /// </summary>
    public interface IDictionaryNameMapper
    {
        string MapClassName(string className);
    }
}
