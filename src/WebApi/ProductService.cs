namespace WebApi
{
    /// <summary>
    /// The catalogue's products for one application and Revit version.
    /// </summary>
    public interface IProductService
    {
        IWebApiClient WebApiClient { get; }

        string ApplicationName { get; }

        string RevitVersion { get; }
    }

    public class ProductService : IProductService
    {
        public ProductService(IWebApiClient webApiClient, string applicationName, string revitVersion)
        {
            WebApiClient = webApiClient;
            ApplicationName = applicationName;
            RevitVersion = revitVersion;
        }

        public IWebApiClient WebApiClient { get; }

        public string ApplicationName { get; }

        public string RevitVersion { get; }
    }
}
