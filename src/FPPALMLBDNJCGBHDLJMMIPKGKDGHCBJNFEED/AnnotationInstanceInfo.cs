using System;
using Autodesk.Revit.DB;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Information about a placed annotation instance in the project.
    /// </summary>
    public class AnnotationInstanceInfo
    {
        private AnnotationSymbolInfo m_annotationSymbolInformation;
        /// <summary>
        /// Information about the annotation symbol
        /// </summary>
        public AnnotationSymbolInfo AnnotationSymbolInformation { get { return m_annotationSymbolInformation; } private set { m_annotationSymbolInformation = value; } }
        private bool m_visible;
        /// <summary>
        /// Evalated value of the visible value in instance
        /// </summary>
        public bool Visible { get { return m_visible; } private set { m_visible = value; } }
        private Transform m_transform;
        /// <summary>
        /// Total transform of the family instance
        /// </summary>
        public Transform Transform { get { return m_transform; } private set { m_transform = value; } }
        /// <summary>
        /// accessor to the Curve-Collections of Annotation symbol
        /// </summary>
        public AnnotationModelSpaceElements FamilyAnnotationCurves { get { return AnnotationSymbolInformation.FamilyAnnotationCurves?.CreateTransformedCopy(this.Transform); } }

        /// <summary>
        /// The arguments are stored as given, with no null checks. ToDebugString and
        /// FamilyAnnotationCurves dereference AnnotationSymbolInformation.
        /// </summary>
        public AnnotationInstanceInfo(AnnotationSymbolInfo AnnotationSymbolInformation, bool Visible, Transform Transform)
        {
            this.AnnotationSymbolInformation = AnnotationSymbolInformation;
            this.Visible = Visible;
            this.Transform = Transform;
        }

        public string ToDebugString(int indent)
        {
            string sReturn = string.Empty;
            // Each indent level is three spaces, so indent 2 gives six spaces.
            string strIndent = string.Empty.PadRight(3 * indent);
            sReturn += strIndent + nameof(this.Visible) + ": " + this.Visible.ToString() + Environment.NewLine;
            sReturn += this.AnnotationSymbolInformation.ToDebugString(indent + 1);
            return sReturn;
        }

        /// <summary>
        /// The existing transform is multiplied by trans, which is applied first, and the product
        /// replaces it. The previous value is not kept.
        /// </summary>
        public void ApplyTransform(Transform trans)
        {
            Transform = Transform.Multiply(trans);
        }
    }
}
