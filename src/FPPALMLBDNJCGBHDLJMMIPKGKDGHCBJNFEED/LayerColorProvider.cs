/*
 * Turns color indices into AutoCAD color entries and Revit colors. Index 256 is replaced by the
 * color of a layer found by project id, code filter and layer type. The layer color is read
 * lazily, with -1 meaning not yet found.
 */
using Autodesk.Revit.DB;
using Melvemex.Shared.MiriNor.BusinessLayer.LayerSystem;
using Melvemex.Shared.MiriNor.TransferLayer.LayerSystem;
using Document = Autodesk.Revit.DB.Document;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class LayerColorProvider
    {
        private Document document;

        private string layerStartsWithFilter;

        private ELayerType layerType;

        private ScElDocumentContext scElDocument;

        /// <summary>
        /// -1 means unknown. If the lookup returns no layer, the value stays -1 and the lookup runs
        /// again on the next access.
        /// </summary>
        private int layerColor;

        private ScElDocumentContext ScElDocument
        {
            get
            {
                if (scElDocument == null)
                {
                    scElDocument = new ScElDocumentContext(document);
                }
                return scElDocument;
            }
        }

        private int LayerColor
        {
            get
            {
                if (layerColor == -1)
                {
                    // The project id comes from the document context, which is itself created
                    // lazily from the document.
                    DTOLayer dTOLayer = new BLLayerManager().GetByFileIdAndCodeAndLayerType(ScElDocument.FolderSystemDataByRevitDocument.ProjectId, layerStartsWithFilter, (int)layerType);
                    if (dTOLayer != null)
                    {
                        layerColor = dTOLayer.Color;
                    }
                }
                return layerColor;
            }
        }

        public LayerColorProvider(Document document, string layerStartsWithFilter, ELayerType elayerType)
        {
            layerType = ELayerType.None;
            layerColor = -1;
            this.document = document;
            this.layerStartsWithFilter = layerStartsWithFilter;
            layerType = elayerType;
        }

        private int ResolveColorIndex(int colorIndex)
        {
            // Because && short-circuits, the layer is looked up only for index 256. For example,
            // 256 with a layer color of 5 gives 5, and 256 with no layer gives 256. Every other
            // index passes through unchanged.
            return colorIndex == 256 && LayerColor != -1 ? LayerColor : colorIndex;
        }

        public DRAVEVIO.SrcDotNet.CAD.AcadColor GetColorEntry(int colorIndex)
        {
            colorIndex = ResolveColorIndex(colorIndex);
            return DRAVEVIO.SrcDotNet.CAD.SAcadColors.Instance.GetDirectAcadColor(colorIndex);
        }

        /// <summary>
        /// Returns null when no color entry exists for the resolved index.
        /// </summary>
        public Color GetRevitColor(int colorIndex)
        {
            Color result = null;
            DRAVEVIO.SrcDotNet.CAD.AcadColor colorEntry = GetColorEntry(colorIndex);
            if (colorEntry != null)
            {
                result = Melvemex.MiriNor.Shared.Revit.BL.General.ColorExtensions.FromSystemColor(colorEntry.WinFormsColor);
            }
            return result;
        }
    }
}
