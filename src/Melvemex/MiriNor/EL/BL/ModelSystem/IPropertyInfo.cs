namespace Melvemex.MiriNor.EL.BL.ModelSystem
{
    /// <summary>
    /// A property definition of a model element part.
    /// </summary>
    public interface IPropertyInfo
    {
    }
}
