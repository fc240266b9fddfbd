using System.Collections.Generic;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing.Expressions;
using Xunit;

namespace NorveVia.Tests.UiKit
{
    public class ScopeDictionaryTests
    {
        [Fact]
        public void CopiedKeysIgnoreCaseWrappedOnesDoNotAndAMissingKeyThrows()
        {
            var copied = new ScopeDictionary(new[] { new KeyValuePair<string, ValueExpression>("Name", null) });
            Assert.True(copied.ContainsKey("name"));

            var wrapped = new ScopeDictionary(new Dictionary<string, ValueExpression> { ["Name"] = null });
            Assert.False(wrapped.ContainsKey("name"));

            var error = Assert.Throws<KeyNotFoundException>(() => copied["Missing"]);
            Assert.Contains("'Missing'", error.Message);
        }
    }
}
