/*
 * Status-bar view models for the dashboard: an action slot type and an abstract base. The base
 * reads its displayed state straight from an `IUnifiedInfo` source on every property get. On
 * activation it marks the dashboard visible, lets subclasses set their actions, subscribes to
 * product-info and product-name changes, and re-raises all properties. Product-info changes are
 * queued onto the UI thread, where commands are updated and every property is re-raised.
 * Deactivation undoes the visibility flag and the subscriptions. Subclasses fill in actions and
 * hooks through the virtual methods.
 */
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Extensions.Vector;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Views.NotificationCenter.ViewModel;
using NorveVia.UI.Platform.Views.NotificationCenter.ViewModel.ActionViewModels;
using NorveVia.UI.Platform.Views.NotificationCenter.ViewModel.Tiles;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Dashboard.ViewModel;

[UiEventStatistics(StatisticsFeature = UiStatisticsFeature.MainWindow)]
public class StatusBarActionViewModel : BaseViewModel
{
    private ICommand _command;
    private StatusBarActionType _type;

    [UiEventEnumProperty("Type")]
    public ICommand Command
    {
        get => _command;
        set
        {
            // Ignores reassignment of the same command, so bindings are not refreshed for nothing.
            if (value == _command) return;
            _command = value;
            RaisePropertyChanged(nameof(Command));
        }
    }

    public StatusBarActionType Type
    {
        get => _type;
        set
        {
            if (value == _type) return;
            _type = value;
            RaisePropertyChanged(nameof(Type));
            // IsAvailable is derived from Type, so it is announced together with it.
            RaisePropertyChanged(nameof(IsAvailable));
        }
    }

    /// <summary>
    /// An action slot counts as available whenever its type is anything but None.
    /// </summary>
    public bool IsAvailable => Type != StatusBarActionType.None;
}

public abstract class StatusBarViewModelBase : BaseViewModel, IStatusBarViewModel
{
    public abstract IDashboardPurchaseButtonViewModel PurchaseButton { get; }
    private string _productName;
    private readonly IUnifiedInfo _unifiedInfo;
    private readonly MainWindowVisualStateService _mainWindowVisualStateService;
    private readonly IProductNameProvider _productNameProvider;

    /// <summary>
    /// Both action slots start as None, so they report unavailable until a subclass's
    /// UpdateActionCommands sets them.
    /// </summary>
    public StatusBarActionViewModel DefaultAction { get; } = new StatusBarActionViewModel
    {
        Type = StatusBarActionType.None
    };
    public StatusBarActionViewModel AdditionalAction { get; } = new StatusBarActionViewModel
    {
        Type = StatusBarActionType.None
    };

    public InteractionRequest<InteractionObject> ShowRegistrationRequest { get; } =
        new InteractionRequest<InteractionObject>();

    protected StatusBarViewModelBase(
        IUnifiedInfo unifiedInfo,
        MainWindowVisualStateService mainWindowVisualStateService,
        ProductType productType,
        IProductNameProvider productNameProvider,
        ProductEnvironment productEnvironment)
    {
        Guard.ArgumentIsNotNull(unifiedInfo, nameof(unifiedInfo));
        Guard.ArgumentIsNotNull(mainWindowVisualStateService, nameof(mainWindowVisualStateService));
        Guard.ArgumentIsNotNull(productNameProvider, nameof(productNameProvider));
        Guard.ArgumentIsNotNull(productEnvironment, nameof(productEnvironment));

        _unifiedInfo = unifiedInfo;
        _mainWindowVisualStateService = mainWindowVisualStateService;
        _productNameProvider = productNameProvider;
        ProductType = productType;

        // Read once here; later changes to the environment are not reflected.
        IsCubeAnimationEnabled = productEnvironment.IsCubeAnimationEnabled;
        // Fetched in the constructor so the name is set before the first activation.
        UpdateProductName();
    }

    /// <summary>
    /// Computed on each read from the current protection status, so RaiseAllPropertiesChanged is
    /// enough to refresh it.
    /// </summary>
    public DashboardStatus DashboardStatus => ConvertProductStatus(_unifiedInfo.ProtectionInfo.Status);
    public StatusBarSummaryInfo SummaryInfo => _unifiedInfo.SummaryInfo;
    public StatusBarProtectionInfo ProtectionInfo => _unifiedInfo.ProtectionInfo;
    public StatusBarDatabaseInfo DatabaseInfo => _unifiedInfo.DatabaseInfo;
    public StatusBarComponentInfo ComponentInfo => _unifiedInfo.ComponentInfo;
    public StatusBarProgressInfo ProgressInfo => _unifiedInfo.ProgressInfo;
    public ProductType ProductType { get; }

    public bool IsCubeAnimationEnabled { get; }

    public string ProductName
    {
        get => _productName;
        private set
        {
            if (_productName == value) return;
            _productName = value;
            RaisePropertyChanged(nameof(ProductName));
        }
    }

    /// <summary>
    /// The order matters. Subclass actions are set before any change events can arrive. The name is
    /// refreshed because name changes are not observed while deactivated. RaiseAllPropertiesChanged
    /// comes last so bindings read the fully updated state.
    /// </summary>
    public virtual void Activate()
    {
        _mainWindowVisualStateService.IsDashboardVisible = true;
        Tracer.TraceInformation("Status bar is visible");
        UpdateActionCommands();
        _unifiedInfo.ProductInfoChanged += OnProductInfoChanged;
        _productNameProvider.ProductNameChanged += OnProductNameChanged;
        OnActivate();
        UpdateProductName();
        Tracer.TraceInformation("Update StatusBarViewModel on activate");
        RaiseAllPropertiesChanged();
    }

    public virtual void Deactivate()
    {
        _mainWindowVisualStateService.IsDashboardVisible = false;
        Tracer.TraceInformation("Status bar is not visible");
        // Unsubscribing mirrors Activate. Without it, a deactivated status bar would keep reacting
        // and stay referenced by the sources.
        _unifiedInfo.ProductInfoChanged -= OnProductInfoChanged;
        _productNameProvider.ProductNameChanged -= OnProductNameChanged;
        OnDeactivate();
    }

    /// <summary>
    /// The base does nothing here; it is the hook where subclasses fill DefaultAction and
    /// AdditionalAction, called on activate and on every product-info change.
    /// </summary>
    protected virtual void UpdateActionCommands()
    {
    }

    protected virtual void OnActivate()
    {
    }

    protected virtual void OnDeactivate()
    {
    }

    /// <summary>
    /// ComputerIsProtected and Trusted both map to ComputerIsProtected. Any status not listed throws, so a
    /// new AggregatedStatus value needs a case here.
    /// </summary>
    protected virtual DashboardStatus ConvertProductStatus(AggregatedStatus status)
    {
        // A switch expression maps each AggregatedStatus to its dashboard value and throws
        // UnexpectedValueException for anything else.
        return status switch
        {
            AggregatedStatus.ComputerIsProtected => DashboardStatus.ComputerIsProtected,
            AggregatedStatus.ComputerSecurityIsAtRisk => DashboardStatus.ComputerSecurityIsAtRisk,
            AggregatedStatus.CustomMessage => DashboardStatus.CustomMessage,
            AggregatedStatus.LicenseCritical => DashboardStatus.LicenseCritical,
            AggregatedStatus.LicenseWarning => DashboardStatus.LicenseWarning,
            AggregatedStatus.NotDefaultSecurityApplication => DashboardStatus.NotDefaultSecurityApplication,
            AggregatedStatus.ProtectionDisabled => DashboardStatus.ProtectionDisabled,
            AggregatedStatus.ProtectionMightBeAtRisk => DashboardStatus.ProtectionMightBeAtRisk,
            AggregatedStatus.ProtectionPaused => DashboardStatus.ProtectionPaused,
            AggregatedStatus.SomeComponentsAreOff => DashboardStatus.SomeComponentsAreOff,
            AggregatedStatus.Trusted => DashboardStatus.ComputerIsProtected,
            AggregatedStatus.EndOfLife => DashboardStatus.EndOfLife,
            _ => throw new UnexpectedValueException(status)
        };
    }

    private void OnProductInfoChanged()
    {
        Tracer.TraceInformation("Product info changed");
        // Work is queued onto the UI thread, where commands and all bindings are refreshed
        // together after the product info changes.
        InUiAsync(() =>
        {
            UpdateActionCommands();
            RaiseAllPropertiesChanged();
        });
    }

    private void OnProductNameChanged(object sender, EventArgs e)
    {
        Tracer.TraceInformation("Status bar product name changed");
        // Unlike product-info changes, this runs on whatever thread raised the event.
        UpdateProductName();
    }

    private void UpdateProductName()
    {
        // The setter skips notification when the provider returns the same name.
        ProductName = _productNameProvider.GetProductName();
        Tracer.TraceInformation($"Status bar product name: {ProductName}");
    }
}
