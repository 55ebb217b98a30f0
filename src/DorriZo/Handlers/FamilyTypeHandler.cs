namespace DorriZo.Handlers
{
    using Autodesk.Revit.DB;
    using Melvemex.MiriNor.Shared.Revit.BL.General;

    public static class FamilyTypeHandler
    {
        public static FamilyType Duplicate(this FamilyType source, string name, Document document,
    NewTransaction transaction)
        {
            // A new type copies the family manager's current type, so the source is made
            // current briefly and the previous current type restored afterwards.
            FamilyType newType = null;
            TransactionHelper.Do(document, transaction, () =>
            {
                FamilyType activeType = document.FamilyManager.CurrentType;
                document.FamilyManager.CurrentType = source;
                newType = document.FamilyManager.NewType(name);
                document.FamilyManager.CurrentType = activeType;
            });

            // The new copy of the source type is returned; the source keeps its name.
            return newType;
        }

        public static ElementId ReadParameter(this FamilyType familyType, Document document, FamilyParameter parameter)
        {
            return familyType.AsElementId(parameter);
        }

        public static void SetParameter(this FamilyType familyType, Document document, FamilyParameter parameter,
            ElementId id, NewTransaction transaction)
        {
            // The write, and its transaction, is skipped when the type already holds this id.
            if (familyType.ReadParameter(document, parameter) != id)
            {
                TransactionHelper.Do(document, transaction, () =>
                {
                    FamilyType currentType = document.FamilyManager.CurrentType;
                    // FamilyManager.Set acts on the current type, so the target is swapped in and
                    // the prior current type put back.
                    document.FamilyManager.CurrentType = familyType;
                    document.FamilyManager.Set(parameter, id);
                    document.FamilyManager.CurrentType = currentType;
                });
            }
        }
    }
}
