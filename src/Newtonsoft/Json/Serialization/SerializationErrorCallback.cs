using System.Runtime.Serialization;

namespace Newtonsoft.Json.Serialization
{
    /// <summary>
    /// Represents a method that will be called when an error occurs during deserialization.
    /// </summary>
    /// <param name="o">The object that was serialized.</param>
    /// <param name="context">The streaming context.</param>
    /// <param name="errorContext">The error context.</param>
    public delegate void SerializationErrorCallback(object o, StreamingContext context, ErrorContext errorContext);
}
