using FilterSystem;
using GeneralUi;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using Xunit;

namespace Tests.P8
{
    public class FilterModelTests
    {
        [Fact]
        public void IntegerRangeConditionMatchesAndCanBeNegated()
        {
            var item = new GeneralFilterItem { DataType = FilterDataTypeItem.Get(GeneralFilterDataTypeEnum.Integer) };
            item.Action = FilterActionItem.Get(GeneralFilterActionEnum.Between);
            item.Value1 = 2;
            item.Value2 = 5;
            Assert.True(item.IsMatch(5));
            Assert.False(item.IsMatch(6));
            // A condition of another data type never matches.
            Assert.False(item.IsMatch("5"));

            item.Not = true;
            Assert.True(item.IsMatch(6));
            Assert.True(item.Changed);
        }

        [Fact]
        public void CloneOfAnIntegerRangeConditionMatchesLikeTheOriginal()
        {
            var item = new GeneralFilterItem { DataType = FilterDataTypeItem.Get(GeneralFilterDataTypeEnum.Integer) };
            item.Action = FilterActionItem.Get(GeneralFilterActionEnum.Between);
            item.Value1 = 2;
            item.Value2 = 5;
            GeneralFilterItem clone = item.Clone();
            Assert.True(clone.IsMatch(4));
            Assert.False(clone.IsMatch(6));
        }

        [Fact]
        public void ActionOutsideThePossibleOnesIsIgnored()
        {
            var item = new GeneralFilterItem();
            item.PossibleActions = new System.Collections.Generic.List<FilterActionItem> { FilterActionItem.Get(GeneralFilterActionEnum.Contains) };
            Assert.Equal(GeneralFilterActionEnum.Contains, item.Action.FilterAction);
            item.Action = FilterActionItem.Get(GeneralFilterActionEnum.Equal);
            Assert.Equal(GeneralFilterActionEnum.Contains, item.Action.FilterAction);
            item.Value1 = "ab";
            Assert.True(item.IsMatch("xaby"));
        }
    }
}
