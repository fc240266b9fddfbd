using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using Prism.Regions;
using Xunit;

namespace NorveVia.Tests.Common
{
    /// <summary>
    /// 001's purchase scenario holder: a scenario saved in the region context is loaded back and
    /// keeps its data, a missing one loads as the empty scenario.
    /// </summary>
    public class PurchaseScenarioHolderTests
    {
        private sealed class Scenario : PurchaseScenario
        {
            public List<string> Types { get; } = new List<string>();

            public override Guid ContentId => Guid.Empty;
            public override Guid? CustomTrackingId => null;
            public override bool IsEmpty => false;
            public override PurchaseScenario AddViewTag(string viewTag) => this;
            public override PurchaseScenario AddIpmContent(CustomizableItem content, bool isDefaultContent) => this;
            public override PurchaseScenario AddIpmContent<TContent>(string contentId, bool isDefaultContent = false) => this;
            public override PurchaseScenario AddIpmContentFromAction<TContent>(IPurchaseAction action) => this;
            public override PurchaseScenario AddPurchaseAction(IPurchaseAction action) => this;
            public override PurchaseStatistics GenerateStatistics() => null;
            public override PurchaseScenario SetScenarioType(Func<string, string> scenarioTypeResolver) => this;
            public override PurchaseScenario SetScenarioType(string scenarioType)
            {
                Types.Add(scenarioType);
                return this;
            }
            public override PurchaseScenario InitializeCustomTracking() => this;
            public override PurchaseScenario AddLicenseId(Guid licenseId) => this;
            public override bool ContainsEvent(string eventName) => false;
        }

        private sealed class Service : IRegionNavigationService
        {
            public IRegion Region { get; set; } = new Region();
            public IRegionNavigationJournal Journal => null;
            public event EventHandler<RegionNavigationEventArgs> Navigating { add { } remove { } }
            public event EventHandler<RegionNavigationEventArgs> Navigated { add { } remove { } }
            public void RequestNavigate(Uri target, Action<NavigationResult> navigationCallback) { }
        }

        [Fact]
        public void ASavedScenarioIsLoadedBackAndRetypedWhileOtherContextEntriesStay()
        {
            var service = new Service();
            service.Region.Context = new Dictionary<string, object> { ["Other"] = 1 };
            var context = new NavigationContext(service, new Uri("Offer", UriKind.Relative));
            var saving = new PurchaseScenarioHolder(_ => service.Region.Context as Dictionary<string, object>);
            var scenario = new Scenario();

            saving.LoadOrCreateScenario(scenario, "Banner");
            saving.SaveScenario(context);

            var loading = new PurchaseScenarioHolder(_ => service.Region.Context as Dictionary<string, object>);
            Assert.Same(scenario, loading.LoadOrCreateScenario(context, "Offer"));
            Assert.Same(scenario, loading.CurrentScenario);
            Assert.Equal(new[] { "Banner", "Offer" }, scenario.Types);
            Assert.Equal(1, ((Dictionary<string, object>)service.Region.Context)["Other"]);
        }

        [Fact]
        public void WithoutASavedScenarioLoadingAndReleasingGiveTheEmptyOne()
        {
            var service = new Service();
            var context = new NavigationContext(service, new Uri("Offer", UriKind.Relative));
            var holder = new PurchaseScenarioHolder(_ => null);

            holder.LoadOrCreateScenario(new Scenario(), "Banner");
            Assert.Same(EmptyPurchaseScenario.Instance, holder.LoadScenario(context));

            holder.LoadOrCreateScenario(new Scenario(), "Banner");
            holder.ReleaseScenario();
            Assert.Same(EmptyPurchaseScenario.Instance, holder.CurrentScenario);
            Assert.Throws<ArgumentException>(() => holder.CreateScenario(string.Empty));
        }
    }
}
