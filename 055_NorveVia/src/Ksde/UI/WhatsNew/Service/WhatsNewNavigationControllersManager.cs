/*
 * Keeps What's New controllers keyed by the full type name of their host and decides when the root
 * one should auto-show. Showing needs the feature flag, a Pure VPN GUI mode and a locale other
 * than ru-RU. Pending at startup also needs initialization to be complete. A root controller
 * requested before its host exists is parked under a placeholder key and moved to the host's key
 * when that host asks for it as root. Initialization state changes are run on the UI thread, retry
 * pending and raise IsWhatsNewAvailableChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Core.Localization;
using Engine = NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.Eka.Extensions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using System.Windows.Threading;

namespace NorveVia.Ksde.UI.WhatsNew.Service;

public sealed class WhatsNewNavigationControllersManager
{
    /// <summary>
    /// This is the placeholder key for a root controller created before any root host registered.
    /// GetOrCreateController moves that controller to the real host key.
    /// </summary>
    private static readonly string RootControllerKey = "__root";
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.WhatsNew);

    private readonly Dictionary<string, WhatsNewNavigationController> _controllers = new();
    private readonly IUnityContainer _container;
    private readonly ViewLauncher _viewLauncher;
    private readonly IInitModeResetter _initModeResetter;
    private readonly IInstallReasonProvider _installReasonProvider;
    private readonly UserSettingsStorage _userSettingsStorage;
    private readonly FeatureFlagsProvider _featureFlagsProvider;
    private readonly InitializationService _initializationService;
    private readonly VpnProviderModeFacade _vpnModeProvider;
    /// <summary>
    /// Set once the first-start dialog is closed, so an upgrade start that still reports itself as
    /// a first start does not pend again in this process.
    /// </summary>
    private bool _isWhatsNewAlreadyShownInCurrentSession = false;
    public WhatsNewNavigationControllersManager(
        IUnityContainer container,
        ViewLauncher viewLauncher,
        IInitModeResetter initModeResetter,
        IInstallReasonProvider installReasonProvider,
        UserSettingsStorage userSettingsStorage,
        FeatureFlagsProvider featureFlagsProvider,
        InitializationService initializationService,
        VpnProviderModeFacade vpnModeProvider)
    {
        _container = Guard.EnsureArgumentIsNotNull(container);
        _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
        _initModeResetter = Guard.EnsureArgumentIsNotNull(initModeResetter);
        _installReasonProvider = Guard.EnsureArgumentIsNotNull(installReasonProvider);
        _userSettingsStorage = Guard.EnsureArgumentIsNotNull(userSettingsStorage);
        _featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);
        _initializationService = Guard.EnsureArgumentIsNotNull(initializationService);
        _initializationService.InitializationStateChanged += OnInitializationStateChanged;
        _vpnModeProvider = Guard.EnsureArgumentIsNotNull(vpnModeProvider);
    }

    /// <summary>
    /// Allowed is gated by the feature flag, and Available by initialization. Both also require
    /// Pure mode and a non-ru-RU locale.
    /// </summary>
    public bool IsWhatsNewAllowed => _featureFlagsProvider.IsWhatsNewAllowed && IsExpectedProvider() && IsExpectedCulture();
    
    public bool IsWhatsNewAvailable => _initializationService.IsInitialized && IsExpectedProvider() && IsExpectedCulture();

    public event EventHandler? IsWhatsNewAvailableChanged;

    public void PendWhatsNewIfNeeded()
    {
        if (!IsWhatsNewAllowed)
        {
            Tracer.TraceInformation("WhatsNew blocked by feature flag");
            return;
        }

        if (!IsWhatsNewAvailable)
        {
            Tracer.TraceInformation("Services are not initialized, or functionality is not compliant: skip WhatsNew");
            return;
        }

        // A startup flag already set in user settings wins. Otherwise, the first start after an
        // Upgrade or TotalForceUpgrade sets that flag, and it stays set until the user closes the
        // dialog and WhatsNewClosedAfterFirstSrart clears it.
        if (_userSettingsStorage.ShouldShowWhatsNewOnStartup)
        {
            Tracer.TraceInformation("Flag ShouldShowWhatsNewOnStartup has been already risen and pend WhatsNew");
            SetRootControllerToShowWhatsNew(WhatsNewNavigationSource.ProductStart, WhatsNewClosedAfterFirstSrart);
        }
        else if (IsFirstStartAfterUpgrade() && !_isWhatsNewAlreadyShownInCurrentSession)
        {
            Tracer.TraceInformation("First start after TFU\\Upgrade detected, raise ShouldShowWhatsNewOnStartup and pend WhatsNew");
            _userSettingsStorage.ShouldShowWhatsNewOnStartup = true;
            SetRootControllerToShowWhatsNew(WhatsNewNavigationSource.ProductStart, WhatsNewClosedAfterFirstSrart);
        }
    }

    public WhatsNewNavigationController GetOrCreateController(object host, bool isRootHost = false)
    {
        Guard.ArgumentIsNotNull(host);

        // Keys come from the host's runtime type, so two hosts of the same type share one
        // controller.
        var hostKey = host.GetType().FullName!;
        if (_controllers.TryGetValue(hostKey, out var instance))
        {
            Tracer.TraceInformation($"Get controller for host={hostKey}, isRoot={instance.IsRoot}");
            return instance;
        }
        else if (isRootHost && _controllers.TryGetValue(RootControllerKey, out var rootInstance))
        {
            Tracer.TraceInformation($"Get presaved root controller, associate it with host={hostKey}");
            _controllers.Remove(RootControllerKey);
            _controllers.Add(hostKey, rootInstance);
            return rootInstance;
        }

        Tracer.TraceInformation($"Create controller for host={hostKey}, isRoot={isRootHost}");
        var result = CreateController();
        result.IsRoot = isRootHost;
        _controllers[hostKey] = result;
        return result;
    }

    public void ShowWhatsNewOnRoot(WhatsNewNavigationSource navigationSource)
    {
        if (!IsWhatsNewAllowed)
        {
            Tracer.TraceInformation("WhatsNew blocked by feature flag");
            return;
        }

        Tracer.TraceInformation("Initiate showing WhatsNew request on root");

        var rootController = SetRootControllerToShowWhatsNew(navigationSource);

        // With no Show listener, nothing would display the dialog, so the main window is opened
        // instead.
        if (!rootController.IsNotifyEventBeingListened())
        {
            Tracer.TraceInformation("Initiate navigation to root");
            _viewLauncher.ShowMainWindow();
        }
    }

    private void OnInitializationStateChanged(ReadinessState readinessState)
    {
        Executers.InUiAsync(() =>
        {
            // Pending is tried only for Ready, but the availability event is raised for every
            // state change.
            if (readinessState == ReadinessState.Ready)
            {
                Tracer.TraceInformation("Vpn services initialized, pend WhatsNew");
                PendWhatsNewIfNeeded();
            }
            IsWhatsNewAvailableChanged?.Invoke(this, EventArgs.Empty);
        });
    }

    private WhatsNewNavigationController SetRootControllerToShowWhatsNew(WhatsNewNavigationSource navigationSource, Action? onClosedAction = null)
    {
        var rootController = GetOrCreateRootController();
        // An already armed root keeps its earlier source and close callback. A second call
        // therefore adds no extra ClosedByUser handler.
        if (rootController.ShouldAutoShowWhatsNew)
        {
            Tracer.TraceWarning("Root controller already configured to auto show");
            return rootController;
        }

        rootController.LastNavigationSource = navigationSource;
        rootController.ShouldAutoShowWhatsNew = true;

        if (onClosedAction != null)
        {
            rootController.ClosedByUser += ClosedByUserHandler;
        }

        return rootController;

        // The handler unsubscribes before running the action, so the action runs once per arming.
        void ClosedByUserHandler()
        {
            rootController.ClosedByUser -= ClosedByUserHandler;
            onClosedAction!();
        }
    }

    private WhatsNewNavigationController GetOrCreateRootController()
    {
        // Finds the root by IsRoot, whether it sits under a host key or the placeholder key. When
        // none exists, a new root goes under the placeholder.
        var rootKeyValuePair = _controllers.FirstOrDefault(c => c.Value.IsRoot);
        if (rootKeyValuePair.Value != null)
        {
            Tracer.TraceInformation($"Get root controller, host={rootKeyValuePair.Key}");
            return rootKeyValuePair.Value;
        }

        Tracer.TraceInformation("Create root controller");
        var instance = CreateController();
        instance.IsRoot = true;
        _controllers[RootControllerKey] = instance;
        return instance;
    }

    private void WhatsNewClosedAfterFirstSrart()
    {
        Tracer.TraceInformation("WhatsNew closed after first start show, lower ShouldShowWhatsNewOnStartup");
        _userSettingsStorage.ShouldShowWhatsNewOnStartup = false;
        _isWhatsNewAlreadyShownInCurrentSession = true;
    }

    /// <summary>
    /// True only on the first start after install, when the install reason is Upgrade or
    /// TotalForceUpgrade.
    /// </summary>
    private bool IsFirstStartAfterUpgrade()
        => _initModeResetter.IsFirstStartAfterInstall() &&
        _installReasonProvider.GetReason().In(InstallReason.Upgrade, InstallReason.TotalForceUpgrade);

    private bool IsExpectedProvider()
        => _vpnModeProvider.GuiMode is GuiVpnProviderMode.Pure;

    private bool IsExpectedCulture()
        => !Engine.CurrentLocale.IsRuRu();

    /// <summary>
    /// Each controller is resolved from the container, so its dependencies come from container
    /// registration.
    /// </summary>
    private WhatsNewNavigationController CreateController()
        => _container.Resolve<WhatsNewNavigationController>();
}
