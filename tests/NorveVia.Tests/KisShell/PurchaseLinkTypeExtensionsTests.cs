using NorveVia.Kis.UI.OfferPrices.Services;
using NorveVia.Kis.UI.Visuals.Controls.PriceButton;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using Xunit;

namespace NorveVia.Tests.KisShell
{
    public class PurchaseLinkTypeExtensionsTests
    {
        [Theory]
        [InlineData(PurchaseLinkType._1, PriceButtonCommandTypes.UseShareCode)]
        [InlineData(PurchaseLinkType._7, PriceButtonCommandTypes.UseShareCode)]
        [InlineData(PurchaseLinkType._2, PriceButtonCommandTypes.AssociateWithAccount)]
        [InlineData(PurchaseLinkType._4, PriceButtonCommandTypes.AssociateWithAccount)]
        [InlineData(PurchaseLinkType._3, PriceButtonCommandTypes.Continue)]
        [InlineData((PurchaseLinkType)5, PriceButtonCommandTypes.UseShareCode)]
        public void OfferLinkTypesPickTheStoreButtonCommand(PurchaseLinkType type, PriceButtonCommandTypes expected)
        {
            Assert.Equal(expected, type.ToPriceButtonCommandType());
        }
    }
}
