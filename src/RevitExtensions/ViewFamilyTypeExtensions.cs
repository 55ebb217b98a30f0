/*
 * Looks up a view family type's default template in the type's own document. It returns null when
 * the id does not resolve to a View.
 */
using Autodesk.Revit.DB;

namespace RevitExtensions
{
  public static class ViewFamilyTypeExtensions
  {
    public static View GetDefaultTemplate(this ViewFamilyType viewFamilyType)
    {
      return ((Element) viewFamilyType).Document.GetElement(viewFamilyType.DefaultTemplateId) as View;
    }
  }
}
