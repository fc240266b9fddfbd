using System;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers;
using NorveVia.UI.Platform.Reports.Model.Threats;
using Xunit;

namespace NorveVia.Tests.Reports
{
    /// <summary>
    /// The threat report row's summary text, keyed by the threat's status.
    /// </summary>
    [Collection("LocalizationManager")]
    public class LocalizedThreatEventTests
    {
        private sealed class ProductNames : IProductNameProvider
        {
            public event EventHandler ProductNameChanged { add { } remove { } }

            public string GetProductName() => "Product";

            public string GetProductName(ProductNameSettings settings) => "Product";
        }

        static LocalizedThreatEventTests()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IProductNameProvider>(new ProductNames());
            ServiceLocator.SetContainer(container);
        }

        [Fact]
        public void AThreatFoundCleanHasASummary()
        {
            LocalizationManager.Initialize(new LocalizationParameters("en-US", parameters => new CoreLocalizerFactory(parameters))
            {
                ResourceBrowsers = Array.Empty<IResourceBrowser>(),
                // No strings ship with the tests: a missing one reads as its key.
                ExceptionPolicySettings = new LocExceptionPolicySettings { LocalizerExceptionHandler = args => args.Handled = true },
            });
            var row = new LocalizedThreatEvent { SourceEvent = new ThreatEvent { ThreatStatus = ThreatStatus.Clean, ObjectType = default(ReportScanObjectType) } };

            Assert.Equal("ObjectIsClean", row.Name);
        }
    }
}
