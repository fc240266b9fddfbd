/*
 * Wraps an optional HDP controller so dashboard tiles can bind to it before it exists, and so they
 * get safe fallback values if it never becomes available. The wrapped service is resolved only
 * when the finalization stage continues. Until then `_hdpController` is null and every property
 * returns its fallback. After it is resolved and reports itself available, a UI-thread callback
 * subscribes to its three change events. Each one is re-raised from the proxy, and all three fire
 * once at that point so listeners pick up the current state.
 */
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Dashboard.Services.NotificationTiles;

public sealed class HdpControllerProxy : IHdpController
{
    /// <summary>
    /// Null until the finalization-stage continuation in the constructor assigns it; assigned once
    /// and never reset.
    /// </summary>
    private OptionalService<IHdpController> _hdpController;

    /// <summary>
    /// The null-conditional covers the window before the factory has run, so callers see false
    /// rather than an exception.
    /// </summary>
    public bool IsAvailable => _hdpController?.IsAvailable ?? false;

    /// <summary>
    /// `&amp;&amp;` short-circuits, so `ServiceInstance` is touched only when the service is
    /// available; the properties below follow the same rule.
    /// </summary>
    public bool IsHdpEnabled => IsAvailable && _hdpController.ServiceInstance.IsHdpEnabled;

    public bool HasPremiumFeatures => IsAvailable && _hdpController.ServiceInstance.HasPremiumFeatures;

    /// <summary>
    /// When the feature is unavailable this reports FeatureNotAvailable instead of null, so callers
    /// can tell "no controller" apart from an inner null state.
    /// </summary>
    public HdpBlockingState? BlockingState => IsAvailable
        ? _hdpController.ServiceInstance.BlockingState
        : HdpBlockingState.FeatureNotAvailable;

    public ICollection<IHdpNetworkInfo> ConnectedNetworks
    {
        get
        {
            ICollection<IHdpNetworkInfo> connectedNetworks;
            if (!IsAvailable)
            {
                // An empty array gives callers an enumerable result instead of null while the
                // controller is missing.
                ICollection<IHdpNetworkInfo> array = Array.Empty<IHdpNetworkInfo>();
                connectedNetworks = array;
            }
            else
                connectedNetworks = _hdpController.ServiceInstance.ConnectedNetworks;
            return connectedNetworks;
        }
    }
    public IHdpNetworkState SelectedHdpNetworkState => IsAvailable
        ? _hdpController.ServiceInstance.SelectedHdpNetworkState
        : null;

    /// <summary>
    /// Starting each event with an empty delegate lets the `On…` forwarders invoke it without a
    /// null check, even when nobody has subscribed.
    /// </summary>
    public event EventHandler HdpEnabledChanged = EmptyDelegate.For<EventHandler>();
    public event EventHandler SelectedNetworkStateChanged = EmptyDelegate.For<EventHandler>();
    public event EventHandler ConnectedNetworksChanged = EmptyDelegate.For<EventHandler>();


    public HdpControllerProxy(Bootstrapping.FinalizationActionsStageBase finalizationActionsStage, Func<OptionalService<IHdpController>> controllerFactory)
    {
        Guard.ArgumentIsNotNull(finalizationActionsStage, "finalizationActionsStage");
        Guard.ArgumentIsNotNull(controllerFactory, "controllerFactory");

        // Runs only after the finalization stage, so the controller factory is never called during
        // earlier startup.
        finalizationActionsStage.ContinueWith(() =>
        {
            _hdpController = controllerFactory();
            Executers.InUiAsync(() =>
            {
                // If the service is not available, no handlers are attached and the proxy's events
                // never fire.
                if (_hdpController.IsAvailable)
                {
                    _hdpController.ServiceInstance.HdpEnabledChanged += OnHdpEnabledChanged;
                    _hdpController.ServiceInstance.SelectedNetworkStateChanged += OnSelectedNetworkStateChanged;
                    _hdpController.ServiceInstance.ConnectedNetworksChanged += OnConnectedNetworksChanged;
                    // These three calls push the current state to listeners that subscribed before
                    // the controller existed.
                    OnHdpEnabledChanged(this, EventArgs.Empty);
                    OnSelectedNetworkStateChanged(this, EventArgs.Empty);
                    OnConnectedNetworksChanged(this, EventArgs.Empty);
                }
            });
        });
    }

    private void OnHdpEnabledChanged(object s, EventArgs e)
    {
        // Re-raises with the proxy as sender, so subscribers never see the inner instance.
        HdpEnabledChanged(this, e);
    }

    private void OnSelectedNetworkStateChanged(object s, EventArgs e)
    {
        SelectedNetworkStateChanged(this, e);
    }

    private void OnConnectedNetworksChanged(object sender, EventArgs e)
    {
        ConnectedNetworksChanged(this, e);
    }
}
