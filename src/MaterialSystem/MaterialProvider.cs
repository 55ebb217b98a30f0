/*
 * Resolves a design definition to a Revit Material in the held document, reusing a found element
 * or creating one with the table's color. GetOrCreateMaterial maps the definition through
 * DesignColors.DesignColorTable and calls CreateMaterial only when the document lookup finds
 * nothing.
 */
using System;
using Autodesk.Revit.DB;
using System.Linq;
using Color = Autodesk.Revit.DB.Color;

namespace MaterialSystem
{
    public class MaterialProvider
    {
        private readonly Document document;

        public MaterialProvider(Document document)
        {
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }

            this.document = document;
        }

        public Material GetOrCreateMaterial(string materialDefinition)
        {
            if (string.IsNullOrWhiteSpace(materialDefinition))
            {
                // Whitespace-only input is rejected with the same exception as null.
                throw new ArgumentNullException(nameof(materialDefinition));
            }

            Material material = null;
            string materialName;
            Color materialColor;
            // When the table has no entry for the definition, no lookup or creation happens and
            // null is returned.
            if (DesignColors.DesignColorTable.TryGetColor(materialDefinition, out materialName, out materialColor))
            {
                // Only the first match is used, so any further elements returned for the name are
                // ignored.
                material = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.DocumentLookups.GetElements<Material>(document, materialName).FirstOrDefault();
                
                if (material == null)
                {
                    material = this.CreateMaterial(materialName, materialColor);
                }
            }
            
            return material;
        }

        private Material CreateMaterial(string materialName, Color color)
        {
            string name = "Create material";
            Material material = null;
            // The delegate assigns the captured local, so the method returns null if the delegate
            // never runs.
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(document, name, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None, () =>
            {
                ElementId materialId = Material.Create(this.document, materialName);
                material = this.document.GetElement(materialId) as Material;
                material.Color = color;
                material.Name = materialName;
            }, null, null);
            
            return material;
        }
    }
}
