namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// One project parameter.
    /// </summary>
    public sealed class ParameterModel
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string Type { get; set; }

        public string ElementId { get; set; }

        public string Guid { get; set; }
    }
}
