namespace Melvemex.Shared.InterfaceLayer
{
    /// <summary>
    /// Marks and zooms to model elements on behalf of a caller that numbers them itself.
    /// </summary>
    public interface IElementMarker
    {
    }
}
