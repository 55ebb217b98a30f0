/// <summary>
/// Electrical data read from a connector; PanelLoadData only holds it.
/// </summary>
public class ConnectorData
{
}
