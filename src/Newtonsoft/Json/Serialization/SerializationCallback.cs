using System.Runtime.Serialization;

namespace Newtonsoft.Json.Serialization
{
    /// <summary>
    /// Represents a method that will be called during deserialization.
    /// </summary>
    /// <param name="o">The object that was serialized.</param>
    /// <param name="context">The streaming context.</param>
    public delegate void SerializationCallback(object o, StreamingContext context);
}
