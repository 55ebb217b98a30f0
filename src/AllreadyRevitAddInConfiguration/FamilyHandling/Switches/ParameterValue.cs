namespace AllreadyRevitAddInConfiguration.FamilyHandling.Switches
{
    /// <summary>
    /// A parameter's value kept under the parameter's name, to be written back after a reload.
    /// </summary>
    public class ParameterValue
    {
        public ParameterValue(ParameterIdentification parameterIdentification, object value)
        {
            ParameterIdentification = parameterIdentification;
            Value = value;
        }

        public ParameterIdentification ParameterIdentification { get; }

        public object Value { get; }
    }

    public class ParameterIdentification
    {
        public ParameterIdentification(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
