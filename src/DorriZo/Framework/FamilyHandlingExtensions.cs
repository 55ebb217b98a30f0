namespace DorriZo.Framework.Extensions
{
    using System;
    using AllreadyRevitAddInConfiguration.FamilyHandling.Switches;
    using Autodesk.Revit.DB;
    using JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB;

    /// <summary>
    /// The part generation's family handling under the names it uses: a part's family manager is
    /// its loader, its family symbol its type updater.
    /// </summary>
    public static class FamilyHandlingExtensions
    {
        public static Family GetOrCreateFamily(this SwitchFamilyLoader loader) => loader.GetOrLoadFamily();

        public static FamilySymbol GetOrCreateFamilySymbol(this FamilyTypeUpdater typeUpdater) => typeUpdater.LoadSymbol();

        public static void Wrap(this Document document, string transactionName, IFailuresPreprocessor failuresPreprocessor, Action action) => Transactions.TransactionWrapper.Wrap(document, transactionName, failuresPreprocessor, action);
    }
}
