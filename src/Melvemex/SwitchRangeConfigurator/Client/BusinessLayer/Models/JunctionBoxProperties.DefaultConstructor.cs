using System.Collections.Generic;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models
{
    public partial class JunctionBoxProperties
    {
        /// <summary>
        /// Starts with no spouts; the serializer and the other constructors fill the rest.
        /// </summary>
        internal JunctionBoxProperties()
        {
            Spouts = new List<SpoutProperties>();
        }
    }
}
