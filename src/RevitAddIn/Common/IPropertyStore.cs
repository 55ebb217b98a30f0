namespace RevitAddIn.Common
{
    /// <summary>
    /// COM face of PropertyStore.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IPropertyStore
    {
        bool IsActive();

        string GetProperty(string sPropName);

        void SetProperty(string sPropName, string sPropValue);

        void Enable();

        void Disable();
    }
}
