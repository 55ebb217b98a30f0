using System.Collections.Generic;
using ElementCounting;
using FamilyNaming;
using Xunit;

namespace Tests.P8
{
    public class CountingAndNamingTests
    {
        [Fact]
        public void CountersCombineAndTotalPerLevel()
        {
            var first = new TwoLevelCounter<string, string>();
            first.Set("Level 1", "Socket", 2);
            var second = new TwoLevelCounter<string, string>();
            second.Set("Level 1", "Socket", 3);
            second.Set("Level 2", "Switch", 1);

            TwoLevelCounter<string, string> total = TwoLevelCounter<string, string>.Combine(new List<TwoLevelCounter<string, string>> { first, second });
            Assert.Equal(5, total.GetTotalsLevel2()["Socket"]);
            Assert.Equal(6, total.GetTotal());
            Assert.Equal(2, first.GetTotal());
        }

        [Fact]
        public void FileNameSafeBase64RoundTrips()
        {
            string encoded = Base64Codec.Encode("?");
            Assert.Equal("Pw--", encoded);
            Assert.Equal("?", Base64Codec.Decode(encoded));
        }
    }
}
