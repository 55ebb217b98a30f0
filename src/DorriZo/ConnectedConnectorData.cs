namespace DorriZo
{
    /// <summary>
    /// A connector of a circuit with its electrical data; ConnectedItemData only holds them.
    /// </summary>
    public class ConnectedConnectorData
    {
    }
}
