/*
 * Connector helpers that find the connector joined to a given one on another element and intersect
 * the axes of two connectors.
 */
namespace RevitSharedLibrary.CoreLogic.UtilitySystem.ApiObjects
{
	using Autodesk.Revit.DB;
	using System.Linq;

	public static class ConnectorExtensions
	{
		public static Connector GetConnectedConnector(this Connector connector, ConnectorType connectorType, bool matchConnectorType)
		{
			try
			{
				if (connector == null)
				{
					return null;
				}
				// References owned by the same element are skipped. When matchConnectorType is
				// true the given ConnectorType is required, and when false any other type is
				// accepted. Any exception yields null, the same as finding no match.
				foreach (Connector reference in connector.AllRefs)
				{
					if (reference != null && reference.Owner.Id.IntegerValue != connector.Owner.Id.IntegerValue)
					{
						if ((matchConnectorType ? reference.ConnectorType == connectorType : reference.ConnectorType != connectorType) && reference.IsConnectedTo(connector))
						{
							return reference;
						}
					}
				}
			}
			catch
			{
			}
			return null;
		}

		public static XYZ GetIntersectionPoint(this Connector connector, Connector otherConnector)
		{
			SetComparisonResult comparisonResult;
			return connector.GetIntersectionPoint(otherConnector, out comparisonResult);
		}

		public static XYZ GetIntersectionPoint(this Connector connector, Connector otherConnector, out SetComparisonResult comparisonResult)
		{
			comparisonResult = SetComparisonResult.BothEmpty;
			try
			{
				double length = (connector.Origin - otherConnector.Origin).GetLength() * 2;
				Line line = Line.CreateBound(connector.Origin, connector.Origin + connector.CoordinateSystem.BasisZ * length);
				Line otherLine = Line.CreateBound(otherConnector.Origin, otherConnector.Origin + otherConnector.CoordinateSystem.BasisZ * length);
				IntersectionResultArray intersections;
				comparisonResult = line.Intersect(otherLine, out intersections);
				if (intersections != null && intersections.Size == 1)
				{
					return intersections.get_Item(0).XYZPoint;
				}
			}
			catch
			{
			}
			return null;
		}
	}
}
