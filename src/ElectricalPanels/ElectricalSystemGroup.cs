/// <summary>
/// A main electrical system of a panel; PanelLoadData only holds these.
/// </summary>
public class ElectricalSystemGroup
{
}
