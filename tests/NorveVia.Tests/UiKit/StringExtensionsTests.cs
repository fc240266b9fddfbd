using NorveVia.UI.Framework.UiKit.Extensions;
using Xunit;

namespace NorveVia.Tests.UiKit
{
    public class StringExtensionsTests
    {
        [Fact]
        public void LeftToRightStringIsEmbeddedAsLeftToRightAndNullStaysNull()
        {
            Assert.Equal("\u202A12 345,00 ₽\u202C", "12 345,00 ₽".CreateLeftToRightString());
            Assert.Null(((string)null).CreateLeftToRightString());
        }
    }
}
