namespace Newtonsoft.Json.Linq
{
    /// <summary>
    /// Specifies how JSON comments are handled when loading JSON.
    /// </summary>
    public enum CommentHandling
    {
        /// <summary>
        /// Ignore comments.
        /// </summary>
        Ignore = 0,
        /// <summary>
        /// Load comments as a <see cref="T:Newtonsoft.Json.Linq.JValue" /> that has a <see cref="F:Newtonsoft.Json.Linq.JTokenType.Comment" /> token type.
        /// </summary>
        Load = 1
    }
}
