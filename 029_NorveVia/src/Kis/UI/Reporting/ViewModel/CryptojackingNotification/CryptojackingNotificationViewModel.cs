/*
 * View model for the cryptojacking alert. It exposes the product type, a fixed critical severity
 * and two commands. Closing is signalled by setting ShouldCloseWindow, which raises a property
 * change. Learn more opens a cryptojacking info link in the default browser.
 */
namespace NorveVia.Kis.UI.Reporting.ViewModel.CryptojackingNotification;

using System.Security;
using System.Windows.Input;

using NorveVia.Kis.UI.Notifications;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Threats;

using static NorveVia.UI.Core.Log.CoreTraceComponents;

[UiEventStatistics]
public class CryptojackingNotificationViewModel : SpecialAlertViewModel
{
    private static ComponentTracer Tracer = ComponentTracer.Get(UiNotifications);

    private bool _shouldCloseWindow;

    public CryptojackingNotificationViewModel(
        IThreatUrlProvider productUrlProvider, 
        ProductType productType,
        OpenUrlInDefaultBrowser openUrlInDefaultBrowser)
    {
        Guard.ArgumentIsNotNull(productUrlProvider);
        Guard.ArgumentIsNotNull(openUrlInDefaultBrowser);
        ProductType = productType;

        // The command only sets the flag, and closing the window is left to whatever observes
        // ShouldCloseWindow.
        CloseWindowCommand = new RelayCommand(() =>
        {
            ShouldCloseWindow = true;
        });

        // The link is fetched each time the command runs, not at construction. The view model's
        // runtime type name is passed along with it.
        LearnMoreCommand = new NavigateExternalCommand(() =>
        {
            var url = productUrlProvider.CryptojackingInfoLink();
            openUrlInDefaultBrowser.OpenExternalUrl(url, GetType().Name);
        });
    }

    public ProductType ProductType { get; }

    public NotificationSeverity Severity => NotificationSeverity.Critical;

    /// <summary>
    /// The setter raises PropertyChanged even when the value is unchanged.
    /// </summary>
    public bool ShouldCloseWindow
    {
        get => _shouldCloseWindow;
        set
        {
            _shouldCloseWindow = value;
            RaisePropertyChanged(nameof(ShouldCloseWindow));
        }
    }

    public ICommand CloseWindowCommand { get; private set; }

    public ICommand LearnMoreCommand { get; private set; }
}
