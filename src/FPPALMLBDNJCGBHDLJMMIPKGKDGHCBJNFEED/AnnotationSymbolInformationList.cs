/*
 * Specializes FamilySymbolDictionary with List<AnnotationSymbolInfo> values and adds no members of
 * its own.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class AnnotationSymbolInformationList :
            FamilySymbolDictionary<List<AnnotationSymbolInfo>>
    {

        public AnnotationSymbolInformationList() : base()
        {
        }
    }
}
