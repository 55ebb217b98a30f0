using System.Collections.Generic;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Helpers;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using Xunit;

namespace Tests.Commands2
{
    public class CoverHelperTests
    {
        private static DTOConfiguration Configuration(decimal coverWidth, Positions coverPosition, decimal insertWidth = 0, Positions insertPosition = Positions.None, string insertGTIN = null)
        {
            return new DTOConfiguration
            {
                Cover = new DTOCover { Width = coverWidth, Position = coverPosition },
                Insert = insertWidth == 0 ? null : new DTOInsert { Width = insertWidth, Position = insertPosition, GTIN = insertGTIN, PossibleInsertsGTIN = new List<string> { "B" } }
            };
        }

        [Fact]
        public void HalfCoversSplitTheGangAndOnlyFullOnesTakeBothColumns()
        {
            var half = Configuration(35, Positions.Left);
            var full = Configuration(71, Positions.Full);
            var fullWithHalfInsert = Configuration(71, Positions.Full, 30, Positions.Right, "A");

            Assert.True(CoverHelper.CanCoverSplitTheGang(half, Positions.Left, 71));
            Assert.False(CoverHelper.CanCoverSplitTheGang(half, Positions.Right, 71));
            Assert.True(CoverHelper.IsInTwoColumsString(full, 71, "Frame"));
            Assert.False(CoverHelper.IsInTwoColumsString(fullWithHalfInsert, 71, "Frame"));
            Assert.True(CoverHelper.CanInsertSplitTheGang(fullWithHalfInsert, Positions.Right, 71));
            Assert.Equal("B", Assert.Single(CoverHelper.FilterByInsert(new List<DTOConfiguration> { Configuration(71, Positions.Full, 30, Positions.Left, "B"), fullWithHalfInsert }, fullWithHalfInsert)).Insert.GTIN);
        }
    }
}
