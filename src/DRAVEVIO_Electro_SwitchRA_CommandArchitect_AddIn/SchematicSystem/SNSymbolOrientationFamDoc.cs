/*
 * Wraps a family document and lazily finds two things: the family parameter from
 * FamilyManagerHelper.GetFamilyParameterNestedInstance, and the family instance associated with
 * that parameter. Reading FamilyInstanceNested3D also resolves FamilyParameter3DRepresentation,
 * and each value is cached once it is found.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Base.BL.System;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace DRAVEVIO_Electro_SwitchRA_CommandArchitect_AddIn.SchematicSystem
{
    public class SNSymbolOrientationFamDoc
    {
        private Document document;
        private FamilyParameter familyParameter3DRepresentation;
        private FamilyInstance familyInstanceNested3D;
        public Document FamilyDocument
        {
            get { return document; }
        }

        public FamilyParameter FamilyParameter3DRepresentation
        {
            get
            {
                if (familyParameter3DRepresentation == null)
                {
                    familyParameter3DRepresentation = FamilyManagerHelper.GetFamilyParameterNestedInstance(document.FamilyManager, document);
                }
                return familyParameter3DRepresentation;
            }
        }

        public FamilyInstance FamilyInstanceNested3D
        {
            get
            {
                if (familyInstanceNested3D == null)
                {
                    familyInstanceNested3D = GetFamilyInstance(FamilyParameter3DRepresentation);
                }
                return familyInstanceNested3D;
            }
        }

        public SNSymbolOrientationFamDoc(Document document)
        {
            // The document is passed to True() through IsFamilyDocument before it is stored, since
            // the FamilyManager used later belongs to family documents.
            document.IsFamilyDocument.True();

            this.document = document;
        }

        /// <summary>
        /// Returns the first instance, in GetElements order, whose associated family parameter id
        /// equals the given parameter's id. It returns null when the parameter is null or nothing
        /// matches, and a null result is not cached, so the scan repeats on the next read.
        /// </summary>
        private FamilyInstance GetFamilyInstance(FamilyParameter familyParameter)
        {
            FamilyInstance instance = null;
            if (familyParameter == null)
            {
                return instance;
            }
            foreach (FamilyInstance familyInstance in document.GetElements<FamilyInstance>())
            {
                if (familyInstance.GetAssociatedFamilyParameterId() == familyParameter.Id)
                {
                    instance = familyInstance;
                    break;
                }
            }
            return instance;
        }
    }
}
