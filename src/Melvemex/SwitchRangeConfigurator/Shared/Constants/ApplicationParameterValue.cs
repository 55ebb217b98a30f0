using System;

namespace Melvemex.SwitchRangeConfigurator.Shared.Constants
{
    /// <summary>
    /// A typed value of an application parameter.
    /// </summary>
    public class ApplicationParameterValue
    {
        /// <summary>
        /// Stores the value as object together with the type chosen by the constructor overload, so
        /// callers can tell an int or double from other data.
        /// </summary>
        private readonly StringId parameterIdentification;
        private readonly Type type;
        private readonly object value;

        /// <summary>
        /// Whether an int or double goes to this overload or a typed one depends on the argument's
        /// compile-time type. A boxed int passed as object is recorded as typeof(object).
        /// </summary>
        internal ApplicationParameterValue(StringId parameterIdentification, object value)
        {
            // The identification is required; the value may be null.
            this.parameterIdentification = parameterIdentification ?? throw new ArgumentNullException(nameof(parameterIdentification));
            type = typeof(object);
            this.value = value;
        }

        internal ApplicationParameterValue(StringId parameterIdentification, int value)
        {
            this.parameterIdentification = parameterIdentification ?? throw new ArgumentNullException(nameof(parameterIdentification));
            type = typeof(int);
            this.value = value;
        }

        internal ApplicationParameterValue(StringId parameterIdentification, double value)
        {
            this.parameterIdentification = parameterIdentification ?? throw new ArgumentNullException(nameof(parameterIdentification));
            type = typeof(double);
            this.value = value;
        }

        /// <summary>
        /// The value converted to a double.
        /// </summary>
        public double AsDouble => Convert.ToDouble(Value);

        /// <summary>
        /// The value converted to an integer.
        /// </summary>
        public int AsInteger => Convert.ToInt32(Value);

        /// <summary>
        /// The identification of the parameter.
        /// </summary>
        public StringId ParameterIdentification => parameterIdentification;

        /// <summary>
        /// The type of the value.
        /// </summary>
        public Type Type => type;

        /// <summary>
        /// The raw value.
        /// </summary>
        public object Value => value;
    }
}
