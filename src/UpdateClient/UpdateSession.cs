namespace UpdateClient
{
    /// <summary>
    /// State of one update check; learns of a conflict reported by the server.
    /// </summary>
    public class UpdateSession
    {
        public bool HasConflict { get; private set; }

        public void HandleConflict()
        {
            HasConflict = true;
        }
    }
}
