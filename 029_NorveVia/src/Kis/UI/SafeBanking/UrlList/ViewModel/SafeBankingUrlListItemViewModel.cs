/*
 * Represents one row of the Safe Banking URL list and shows its UrlInfo values as read-only
 * properties. OpenUrlCommand opens the address in the safe browser. On the first safe browser
 * launch, the user is first asked whether to transfer the browser profile. IsBrowserLaunching is
 * true from the start of a launch until its task completes. Any result other than sOk shows a
 * failure message box.
 */
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.SafeBanking.UrlList.Model;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using System.Windows.Input;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel;

/// <summary>
///   Represents a user-defined URL setting.
/// </summary>
public sealed class SafeBankingUrlListItemViewModel: BaseViewModel {
    /// <summary>
    /// Set to true when a launch starts and cleared in the launch callback; the public property
    /// raises change notifications for it.
    /// </summary>
    private bool _isBrowserLaunching;

    private readonly SafeBrowserLauncher _safeBrowserLauncher;
    private readonly SafeBankingManager _safeBankingManager;
    private readonly ViewNavigator _viewNavigator;
    private readonly ISafeBankingNotificationsController _safeBankingNotificationsController;

    /// <summary>
    /// Initializes a new instance of the <see cref="SafeBankingUrlListItemViewModel"/> class.
    /// </summary>
    public SafeBankingUrlListItemViewModel(UrlInfo urlInfo,
                                           ISafeBankingNotificationsController safeBankingNotificationsController,
                                           SafeBrowserLauncher safeBrowserLauncher,
                                           SafeBankingManager safeBankingManager,
                                           ViewNavigator viewNavigator) {

        UrlInfo = urlInfo.EnsureArgumentIsNotNull();
        _safeBrowserLauncher = safeBrowserLauncher.EnsureArgumentIsNotNull();
        _safeBankingManager = safeBankingManager.EnsureArgumentIsNotNull();
        _viewNavigator = viewNavigator.EnsureArgumentIsNotNull();
        _safeBankingNotificationsController =
            safeBankingNotificationsController.EnsureArgumentIsNotNull();

        OpenUrlCommand = new DelegateCommand(OpenUrl);
    }

    /// <summary>
    /// Safe Banking URL.
    /// </summary>
    public UrlInfo UrlInfo { get; }

    /// <summary>
    /// Safe Banking URL address.
    /// </summary>
    public string Url => UrlInfo.Url;

    /// <summary>
    /// Safe Banking URL comment.
    /// </summary>
    public string Comment => UrlInfo.Comment;

    /// <summary>
    /// Safe Browser start action.
    /// </summary>
    public StartAction StartAction => UrlInfo.StartAction;

    /// <summary>
    /// Is safe browser launching.
    /// </summary>
    public bool IsBrowserLaunching {
        get => _isBrowserLaunching;
        private set => SetProperty(ref _isBrowserLaunching, value);
    }

    /// <summary>
    /// Command that used to open URL in browser
    /// </summary>
    public ICommand OpenUrlCommand {
        get;
    }

    private void OpenUrl() {
        // On the first launch the choice is deferred: the confirmation gets two callbacks that
        // launch with transfer set to true or to false.
        if(_safeBrowserLauncher.IsFirstSafeBrowserLaunch) {
            _safeBankingNotificationsController.ShowTransferProfileConfirmation(() => OpenUrlInternal(transferBrowserProfile: true),
                                                                                () => OpenUrlInternal(transferBrowserProfile: false));
        } else {
            // Null means that no profile transfer choice is passed to the launcher.
            OpenUrlInternal(transferBrowserProfile: null);
        }
    }

    private void OpenUrlInternal(bool? transferBrowserProfile = null) {
        IsBrowserLaunching = true;
        // The stored URL is combined with its UrlSettings by a static helper to produce an address
        // that carries a scheme.
        var urlWithScheme = SafeBankingManager.GetUrlWithScheme(UrlInfo.Url, UrlInfo.UrlSettings);
        // ContinueWith without a scheduler may run the callback off the UI thread, which is why
        // the callback marshals the flag reset.
        _safeBrowserLauncher.Launch(urlWithScheme, _safeBankingManager.UserSettings.DefaultBrowser, transferBrowserProfile)
                            .ContinueWith(SafeBrowserLaunchCallBack);
    }

    private void SafeBrowserLaunchCallBack(System.Threading.Tasks.Task<ResultCode> task) {
        // The reset is queued before task.Result is read, so the flag is cleared even if reading
        // the result of a faulted task throws.
        InUiAsync(() => IsBrowserLaunching = false);

        var resultCode = task.Result;

        // Every non-sOk code, not just specific failures, leads to the same message box.
        if(resultCode != ResultCode.sOk) {
            _viewNavigator.ShowSafeBankingBrowserLaunchFailedMessageBox();
        }
    }
}
