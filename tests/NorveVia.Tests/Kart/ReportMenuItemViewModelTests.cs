extern alias kart;
using System.Collections.Generic;
using System.Reflection;
using kart::NorveVia.Kart.UI.Reports.ViewModel.MainMenu;
using kart::NorveVia.Kart.UI.Reports.ViewModel.Reports;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The reports window menu: each report entry takes its own report from the factory; a
    /// promoted entry (full scan, critical error) has no report, and choosing it opens the offer
    /// page instead of selecting it; the factory refuses a promoted type.
    /// </summary>
    public class ReportMenuItemViewModelTests
    {
        public class Navigator : DispatchProxy
        {
            public readonly List<string> Calls = new();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                Calls.Add(targetMethod.Name);
                return null;
            }
        }

        private readonly List<string> _built = new();

        private ReportFactory Factory() => new(
            () => { _built.Add("Protection"); return null; },
            () => { _built.Add("Vulnerability"); return null; },
            () => { _built.Add("Malware"); return null; });

        [Theory]
        [InlineData(ReportMenuItemType.Protection)]
        [InlineData(ReportMenuItemType.Vulnerability)]
        [InlineData(ReportMenuItemType.Malware)]
        public void EachReportEntryTakesItsOwnReport(ReportMenuItemType type)
        {
            new ReportMenuItemViewModel(DispatchProxy.Create<IShellMainWindowNavigationController, Navigator>(), Factory(), type);

            Assert.Equal(new[] { type.ToString() }, _built);
        }

        [Fact]
        public void PromotedEntryOpensTheOfferPageInsteadOfBeingSelected()
        {
            var navigator = DispatchProxy.Create<IShellMainWindowNavigationController, Navigator>();
            var entry = new ReportMenuItemViewModel(navigator, Factory(), ReportMenuItemType.FullScan) { IsSelected = true };

            Assert.False(entry.IsSelected);
            Assert.Null(entry.ReportContent);
            Assert.Empty(_built);
            Assert.Equal(new[] { "ShowExtendProtectionPromoOrAccountPage" }, ((Navigator)(object)navigator).Calls);
            Assert.Throws<UnexpectedValueException>(() => Factory().GetReportContent(ReportMenuItemType.CriticalError));
        }
    }
}
