/*
 * A report menu item holds its type and, unless the type is promoted, the report view model built
 * for it. Selecting a promoted item opens a promotion or account page and leaves the item
 * unselected. Selecting or deselecting a normal item activates or deactivates its report content.
 */
using NorveVia.Kart.UI.Reports.ViewModel.Reports;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Reports.ViewModel.MainMenu
{
    public sealed class ReportMenuItemViewModel : BaseViewModel
    {
        private readonly IShellMainWindowNavigationController _viewNavigator;
        private bool _isSelected;

        public ReportMenuItemViewModel(
            IShellMainWindowNavigationController viewNavigator,
            ReportFactory reportFactory,
            ReportMenuItemType type
            )
        {
            // The factory is only checked and used here, and is not stored.
            Guard.ArgumentIsNotNull(reportFactory, nameof(reportFactory));

            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));     
            Type = type;
            
            // Promoted items never get content, so ReportContent stays null for CriticalError and
            // FullScan.
            if (!IsPromoted)
            {
                ReportContent = reportFactory.GetReportContent(Type);
            }
        }

        public bool IsSelected
        {
            get => _isSelected;

            set
            {
                // Selecting a promoted item only navigates and returns early, so _isSelected stays
                // false and no change is raised. Deselecting it still goes through SetProperty.
                if (IsPromoted && value)
                {
                    _viewNavigator.ShowExtendProtectionPromoOrAccountPage(EmptyPurchaseScenario.Instance);
                    return;
                }

                SetProperty(ref _isSelected, value, () =>
                {
                    // The callback reads _isSelected after it has taken the new value. So
                    // selecting calls Activate, which reloads the report, and deselecting calls
                    // Deactivate.
                    if (ReportContent is IActivationAware activationAware)
                    {
                        if (_isSelected)
                        {
                            activationAware.Activate();
                        }
                        else
                        {
                            activationAware.Deactivate();
                        }
                    }
                }, nameof(IsSelected));
            }
        }

        public bool IsPromoted => Type.In(ReportMenuItemType.CriticalError, ReportMenuItemType.FullScan);

        public BaseReportViewModel ReportContent { get; }
        public ReportMenuItemType Type { get; }
    }
}
