using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.UI.Platform.Services;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class ProductStateTagTests
    {
        [Theory]
        [InlineData(ProductState.AllOk, "#ProdStateKeyOK")]
        [InlineData(ProductState.ProductNeedRestart, "#ProdStateProductNeedRestart")]
        public void StatesReadTheirTableTagOrFallBackToTheEnumText(ProductState state, string tag)
        {
            Assert.Equal(tag, ProductStateToStringConverter.ToString(state));
        }
    }
}
