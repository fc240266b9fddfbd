using System;
using NorveVia.UI.Core;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class CoreOptionTests
    {
        [Fact]
        public void OptionsCompareByValue_NoneHasNoValue_AndFilterOrFallBack()
        {
            Assert.True(Option.Some("a") == Option.Some("a"));
            Assert.True(Option.None<string>() == Option.None<string>());
            Assert.True(Option.Some("a") != Option.None<string>());
            Assert.Throws<NotSupportedException>(() => Option.None<string>().Value);

            Assert.False("a".Optional().If(s => s == "b").HasValue);
            Assert.Equal("c", Option.None<string>().Otherwise(() => "c").Value);
            Assert.Equal("a", 5.As<string>().Otherwise(() => "a").Value);
        }
    }
}
