/*
 * Rotates a point-based element's location about a vertical axis, inside a transaction handled by
 * TransactionHelper.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System;

namespace RevitExtensions
{
  public static class LocationPointExtensions
  {
    public static void RotateAroundZ(
      this LocationPoint locationPoint,
      Document document,
      double angle,
      NewTransaction transaction)
    {
      LocationPoint location = locationPoint;
      double rotationAngle = angle;
      // An unbound line through the current point along Z makes the element turn in place. Revit
      // takes the angle in radians.
      Line axis = Line.CreateUnbound(location.Point, XYZ.BasisZ);
      TransactionHelper.Do(document, transaction, new Action(() => location.Rotate(axis, rotationAngle)));
    }
  }
}
