namespace ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE
{
    /// <summary>
    /// A project parameter of an analytics record.
    /// </summary>
    public class EcsParameter
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string Type { get; set; }

        public string ElementId { get; set; }

        public string Guid { get; set; }
    }
}
