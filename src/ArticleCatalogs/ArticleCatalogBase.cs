using System.Collections.Generic;

namespace ArticleCatalogs
{
    /// <summary>
    /// Holds a catalog's article numbers, keyed by article text.
    /// </summary>
    public abstract class ArticleCatalogBase
    {
        private readonly Dictionary<string, string> articles = new Dictionary<string, string>();

        public Dictionary<string, string> Articles
        {
            get
            {
                return articles;
            }
        }
    }
}
