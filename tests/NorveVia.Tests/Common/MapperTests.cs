using System;
using NorveVia.UI.Common;
using Xunit;

namespace NorveVia.Tests.Common
{
    /// <summary>
    /// 001's many-to-one mapper (state to severity tables): listed keys map to their value, an
    /// unlisted key gives the default or, without one, is refused; a key stands in one row only.
    /// </summary>
    public class MapperTests
    {
        [Fact]
        public void ListedKeysMapAndUnlistedOnesTakeTheDefaultOrAreRefused()
        {
            var withDefault = new Mapper<string, int>("unknown", 0)
            {
                ["low"] = new[] { 1, 2 },
                ["high"] = new[] { 3 }
            };
            Assert.Equal("low", withDefault.Convert(2));
            Assert.Equal("high", withDefault.Convert(3));
            Assert.Equal("unknown", withDefault.Convert(9));
            Assert.True(withDefault.HasValue(0));
            Assert.False(withDefault.HasValue(9));
            Assert.Throws<ArgumentException>(() => withDefault.Add("other", 1));

            var strict = new Mapper<string, int>().Add("one", 1);
            Assert.Equal("one", strict.Convert(1));
            Assert.Throws<ArgumentOutOfRangeException>(() => strict.Convert(2));
        }
    }
}
