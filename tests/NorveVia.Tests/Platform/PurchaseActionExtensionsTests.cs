using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Enums.ipm;
using NorveVia.UI.Platform.Ipm.Services;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class PurchaseActionExtensionsTests
    {
        private sealed class PurchaseAction : IPurchaseAction
        {
            public PurchaseLinkType LinkType { get; set; }
            public bool ProviderLink { get; set; }
            public string Name { get; set; } = "Buy";
            public string Url { get; set; } = "https://localhost/buy";
            public Guid? TrackingId { get; private set; }

            public new PurchaseLinkType GetType() => LinkType;
            public string GetName() => Name;
            public bool IsCustomized(out bool isCustomized, out bool isDefault, out string contentId, out string parentContentId)
            {
                isCustomized = true; isDefault = false; contentId = "id"; parentContentId = null;
                return true;
            }
            public bool IsProviderLink() => ProviderLink;
            public string GetResolvedUrl(Guid? trackingId, string actionItem = null) { TrackingId = trackingId; return Url; }
            public T QueryInterface<T>() => default;
            public void Dispose() { }
        }

        [Fact]
        public void PurchaseType_ProviderLinkIsCheckAccount_OtherwiseByLinkType()
        {
            Assert.Equal(ApplicationActionType.CheckAccount,
                new PurchaseAction { LinkType = PurchaseLinkType.Component, ProviderLink = true }.ConvertPurchaseType());
            Assert.Equal(ApplicationActionType.GoToApplicationPage,
                new PurchaseAction { LinkType = PurchaseLinkType.Component }.ConvertPurchaseType());
            Assert.Equal(ApplicationActionType.RunApplication,
                new PurchaseAction { LinkType = PurchaseLinkType.Exe }.ConvertPurchaseType());
        }

        [Fact]
        public void NameAndLink_ApplicationIdNamesNormalizeToEmpty_LinkIsTheResolvedUrl()
        {
            Assert.Equal(string.Empty, new PurchaseAction { Name = nameof(ApplicationActionType.GoToWebPage) }.GetNormalizedName());
            Assert.Equal("Buy", new PurchaseAction().GetNormalizedName());

            var action = new PurchaseAction();
            var trackingId = Guid.NewGuid();
            Assert.Equal("https://localhost/buy", action.GetLink(trackingId));
            Assert.Equal(trackingId, action.TrackingId);
            Assert.True(action.IsCustomizedByCustomContent());
        }
    }
}
