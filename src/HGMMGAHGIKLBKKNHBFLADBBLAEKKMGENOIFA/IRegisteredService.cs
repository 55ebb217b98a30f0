namespace HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA
{
    /// <summary>
    /// Marks a service that the add-in hands out from its registry (dialogs, view models, error
    /// reports).
    /// </summary>
    public interface IRegisteredService
    {
    }
}
