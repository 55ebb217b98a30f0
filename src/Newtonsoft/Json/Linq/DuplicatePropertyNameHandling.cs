namespace Newtonsoft.Json.Linq
{
    /// <summary>
    /// Specifies how duplicate property names are handled when loading JSON.
    /// </summary>
    public enum DuplicatePropertyNameHandling
    {
        /// <summary>
        /// Replace the existing value when there is a duplicate property. The value of the property
        /// will be the value of the last instance of the property in the JSON object.
        /// </summary>
        Replace = 0,
        /// <summary>
        /// Ignore the new value when there is a duplicate property. The value of the property
        /// will be the value of the first instance of the property in the JSON object.
        /// </summary>
        Ignore = 1,
        /// <summary>
        /// Throw a <see cref="T:Newtonsoft.Json.JsonReaderException" /> when a
        /// duplicate property is encountered. The reader is no longer usable after the exception is thrown.
        /// </summary>
        Error = 2
    }
}
