namespace Melvemex.Shared.General.TransferLayer
{
    /// <summary>
    /// Data transfer object: a record's Id and Version as the object managers hand them over. Id -1
    /// marks a record never saved.
    /// </summary>
    public class DTO
    {
        public int Id { get; set; } = -1;

        public int Version { get; set; }
    }
}
