/*
 * Shared state for a feature blocked by an unaccepted agreement. It reports Error, offers an
 * action that opens the accept-agreement page, and watches the feature for the block to clear. The
 * constructor looks up the feature by id, subscribes to its StateChanged event, then runs a first
 * check. Each check is started as a task on a private scheduler and moves to
 * CompromisedDataRestartTaskState once the feature is no longer blocked.
 */
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.ThirdParty.Threading;
using System;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;

public abstract class CompromisedDataNotAcceptedBrinenoAgreementTaskState : UcpTaskStateBase
{
    private readonly IProductFeature _feature;
    private readonly ViewNavigator _viewNavigator;
    /// <summary>
    /// This scheduler is built with a limit of 1 and shared by every check this instance starts.
    /// The constructor's check and those raised by events therefore all go through this one
    /// scheduler.
    /// </summary>
    private readonly LimitedTaskScheduler _exclusiveScheduler = new(1);

    protected CompromisedDataNotAcceptedBrinenoAgreementTaskState(
        FeatureId featureId,
        IProductFeaturesProvider productFeaturesProvider,
        IScanTaskBehavior scanTaskBehavior,
        ViewNavigator viewNavigator,
        UcpService ucpService)
        : base(scanTaskBehavior, ucpService)
    {
        _viewNavigator = viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));
        _feature = productFeaturesProvider.EnsureArgumentIsNotNull(nameof(productFeaturesProvider)).GetFeatureById(featureId);
        // Subscribing before the first check means a change that lands between the two still
        // triggers a later check.
        SubscribeOnFeatureStateChanged(_feature);
        OnFeatureStateChangedAsync();
    }

    public override ScanTaskState ScanState => ScanTaskState.Error;

    public override Option<Action> Action => Option.Some<Action>(() =>
    {
        _viewNavigator.ShowAcceptAgreement(AgreementType.MyDaldarioFeatures);
    });

    private void SubscribeOnFeatureStateChanged(IProductFeature feature)
    {
        // The second lambda removes the wrapped handler from StateChanged. Wrap is handed that
        // removal rather than the handler being removed here.
        feature.StateChanged += WeakEventHandler.Wrap(OnFeatureStateChanged, h => feature.StateChanged -= h);
    }

    private void OnFeatureStateChanged(object _, EventArgs __)
    {
        OnFeatureStateChangedAsync();
    }

    private void OnFeatureStateChangedAsync()
    {
        Task.Factory.StartNew(() =>
        {
            _tracer.TraceInformation("Recieved the StateChanged event. Going to try to update the current state.");
            OnFeatureStateChanged();
        }, default, TaskCreationOptions.HideScheduler, _exclusiveScheduler);
    }

    private void OnFeatureStateChanged()
    {
        _tracer.TraceInformation("Feature state was updated. Try to update the current state.");

        // Only the unblocked case acts. While the agreement is still unaccepted, the state stays
        // as it is.
        if (!_feature.IsBlockedByUnacceptedBrinenoFeaturesAgreement)
        {
            _tracer.TraceInformation($"The feature is not blocked unaccepted brineno agreement. Going to change it to the {nameof(CompromisedDataRestartTaskState)} state.");
            Handle(typeof(CompromisedDataRestartTaskState));
        }
    }
}
