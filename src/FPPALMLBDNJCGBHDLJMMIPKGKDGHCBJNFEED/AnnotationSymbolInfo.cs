/*
 * Describes one annotation family type by family and type name, and how its visibility is decided:
 * either a fixed Visible value or a named visibility parameter marked as instance or type. One
 * object field links it either to the project's FamilySymbol or to a set of annotation curves in
 * model space, and two typed accessors expose whichever is stored. The curve-based form carries
 * its placed AnnotationInstanceInfo items, each of which reads the curves back through
 * FamilyAnnotationCurves and transforms them. The FamilySymbol-based form carries a dictionary of
 * add-on parameter flags instead. ToDebugString writes a nested text dump of the symbol and its
 * instances.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;

using System;
using System.Collections.Generic;
using System.Linq;

#nullable enable

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Information about a particular annotation family.
    /// </summary>
    public class AnnotationSymbolInfo 
    {
        private string m_familyName;
        public string FamilyName { get { return m_familyName; } }

        private string m_familySymbolName;
        public string FamilySymbolName { get { return m_familySymbolName; } }

        private bool? m_visible;
        public bool? Visible { get { return m_visible; } }

        private string? m_parameterVisibleName;
        public string? ParameterVisibleName { get { return m_parameterVisibleName; } }

        private bool? m_parameterVisibleIsInstance;
        public bool? ParameterVisisbleIsInstance { get { return m_parameterVisibleIsInstance; } }

        /// <summary>
        /// Holds a FamilySymbol or an AnnotationModelSpaceElements; each accessor below casts it
        /// with as, so at most one of them is non-null, and both are null for null or any other
        /// type.
        /// </summary>
        private object? m_linkedAnnotationObject;

        /// <summary>
        /// Link to FamilySymbol in project.
        /// </summary>
        public FamilySymbol? AnnotationFamilySymbolInProject { get { return m_linkedAnnotationObject as FamilySymbol; } }
        /// <summary>
        /// Collection of Annotation symbol curves - null if none
        /// </summary>
        public AnnotationModelSpaceElements? FamilyAnnotationCurves { get { return m_linkedAnnotationObject as AnnotationModelSpaceElements; } }


        /// <summary>
        /// Only the curve-based public constructor fills this; the FamilySymbol-based one passes
        /// null.
        /// </summary>
        private List<AnnotationInstanceInfo> m_lstAnnotationInstanceInformation;
        public List<AnnotationInstanceInfo> LstAnnotationInstanceInformation { get { return m_lstAnnotationInstanceInformation; } }

        /// <summary>
        /// Only the FamilySymbol-based public constructor fills this; the curve-based one passes
        /// null.
        /// </summary>
        private Dictionary<string, bool> m_dictionaryAddonParameters;
        public Dictionary<string, bool> DictionaryAddonParameters { get { return m_dictionaryAddonParameters; } }

        /// <summary>
        /// Both public constructors pass through here. It only assigns fields, so the list and
        /// dictionary are held by reference and later changes to them are visible through the
        /// properties.
        /// </summary>
        private AnnotationSymbolInfo(string strFamilyName, string strFamilySymbolName, System.Nullable<bool> Visible, string ParameterVisibleName, System.Nullable<bool> ParameterVisisbleIsInstance, object linkedAnnotationFamilySymbol, List<AnnotationInstanceInfo> LstAnnotationInstanceInformation, Dictionary<string, bool> DictionaryAddonParameters)
        {

            // Require.False is given the one combination with no source for visibility: no fixed
            // Visible value and no ParameterVisibleName.
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.False(!Visible.HasValue && ParameterVisibleName == null);
            this.m_familyName = strFamilyName;
            this.m_familySymbolName = strFamilySymbolName;
            this.m_visible = Visible;
            this.m_parameterVisibleName = ParameterVisibleName;
            this.m_parameterVisibleIsInstance = ParameterVisisbleIsInstance;
            this.m_linkedAnnotationObject = linkedAnnotationFamilySymbol;
            this.m_lstAnnotationInstanceInformation = LstAnnotationInstanceInformation;
            this.m_dictionaryAddonParameters = DictionaryAddonParameters;
        }

        /// <summary>
        /// generatesSegments is accepted but never used. The add-on parameter dictionary is always null
        /// through this constructor.
        /// </summary>
        public AnnotationSymbolInfo(string familyName, string typeName, bool? isCreatedByStabiRaC, string visibilityParameterName, bool? isVisibilityParameterInstanceParameter, bool? generatesSegments, AnnotationModelSpaceElements symbol, List<AnnotationInstanceInfo> regionParts) 
            : this(familyName, typeName
                  , isCreatedByStabiRaC
                  , visibilityParameterName
                  , isVisibilityParameterInstanceParameter
                  , symbol
                  , regionParts, null)
        {
        }

        /// <summary>
        /// An annotation symbol stands for a type in the project, chosen for these add-on options.
        /// </summary>
        public AnnotationSymbolInfo(string familyName, string typeName, bool? isCreatedByStabiRaC, string visibilityParameterName, bool? isVisibilityParameterInstanceParameter, bool? generatesSegments, FamilySymbol symbolReferenceToBeAllocated, Dictionary<string, bool> dictionaryAddonParameters)
            : this(familyName, typeName, isCreatedByStabiRaC, visibilityParameterName, isVisibilityParameterInstanceParameter, symbolReferenceToBeAllocated, null, dictionaryAddonParameters)
        {
        }

        /// <summary>
        /// Writes one field per line, each prefixed by 3 spaces per indent level, so indent 2 gives
        /// a 6-space prefix. Curve counts and the instance count print "null" when absent.
        /// </summary>
        public string ToDebugString(int indent)
        {
            string sReturn = string.Empty;
            string strIndent = string.Empty.PadRight(3 * indent);

            sReturn += strIndent + nameof(this.FamilyName) + ": " + this.FamilyName + Environment.NewLine;
            sReturn += strIndent + nameof(this.FamilySymbolName) + ": " + this.FamilySymbolName + Environment.NewLine;
            sReturn += strIndent + nameof(this.ParameterVisibleName) + ": " + (this.ParameterVisibleName != null ? this.ParameterVisibleName : "null") + Environment.NewLine;
            // Only the project FamilySymbol's name appears here, so the curve-based form prints
            // null.
            sReturn += strIndent + nameof(this.AnnotationFamilySymbolInProject) + ": " + (this.AnnotationFamilySymbolInProject != null ? this.AnnotationFamilySymbolInProject.Name : "null") + Environment.NewLine;
            sReturn += strIndent + nameof(this.FamilyAnnotationCurves) + ".LstCurves.Count: " + (this.FamilyAnnotationCurves?.LstCurves != null ? this.FamilyAnnotationCurves.LstCurves.Count.ToString() : "null") + Environment.NewLine;
            sReturn += strIndent + nameof(this.FamilyAnnotationCurves) + ".LstFilledRegionsCurves.Count: " + (this.FamilyAnnotationCurves?.LstFilledRegionsCurves != null ? this.FamilyAnnotationCurves.LstFilledRegionsCurves.Count.ToString() : "null") + Environment.NewLine;
            sReturn += strIndent + nameof(this.LstAnnotationInstanceInformation) + ".Count: " + (this.LstAnnotationInstanceInformation != null ? this.LstAnnotationInstanceInformation.Count.ToString() : "null") + Environment.NewLine;
            // Each instance is dumped at indent + 1, and AnnotationInstanceInfo.ToDebugString then
            // dumps its own symbol one level further down. For example, at indent 0 an instance's
            // Visible line gets 3 spaces and its symbol's fields get 6.
            sReturn += string.Join(string.Empty, this.LstAnnotationInstanceInformation.Select(item => item.ToDebugString(indent + 1)));
            return sReturn;
        }
    }

}
