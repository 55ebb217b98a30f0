using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Xunit;

namespace Tests.Fppalm2
{
    /// <summary>
    /// An instance still carrying the old extended data needs an upgrade; converting it drops the
    /// old field, so it needs none afterwards.
    /// </summary>
    public class ExtendedDataUpgradeTests
    {
        [Fact]
        public void ConvertingDropsTheOldField()
        {
            var document = new Document();
            var instance = document.Add(new FamilyInstance());
            instance.StoreExtendedDataField("202984", string.Empty, NewTransaction.Yes);
            var upgrade = new ESDDataConversion(instance);
            Assert.True(upgrade.IsUpgradeNeeded);

            using (var transaction = new Transaction(document, "upgrade"))
            {
                transaction.Start();
                upgrade.Convert();
                transaction.Commit();
            }

            Assert.False(upgrade.IsUpgradeNeeded);
        }
    }
}
