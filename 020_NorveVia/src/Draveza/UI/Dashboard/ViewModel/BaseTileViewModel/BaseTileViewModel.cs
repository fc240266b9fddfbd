using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Platform.Views.NotificationCenter.ViewModel;
using System;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Dashboard.ViewModel.BaseTileViewModel;

/// <summary>
/// Base class for dashboard tiles that reflect one product feature and rebuild their whole state
/// whenever that feature changes.
/// </summary>
public abstract class BaseTileViewModel : BaseViewModel
{
    private Severity _severity;

    protected abstract void UpdateWholeState();


    protected BaseTileViewModel(
        FeatureId featureId,
        IProductFeaturesProvider featuresProvider,
        string traceComponent)
        : base(traceComponent)
    {
        Guard.ArgumentIsNotNull(featuresProvider, nameof(featuresProvider));
        // Every tile starts at Info (no issue) until its first UpdateWholeState.
        Severity = Severity.Info;
        ProductFeature = featuresProvider.GetFeatureById(featureId);
    }

    public IProductFeature ProductFeature { get; }

    public Severity Severity
    {
        get { return _severity; }
        set
        {
            // Raises the change even when the value is the same, unlike the other setters here.
            _severity = value;
            RaisePropertyChanged(nameof(Severity));
        }
    }

    public virtual void Activate()
    {
        // Updating before subscribing means the state is current on activation; a change in
        // between still triggers another full update.
        UpdateWholeState();
        ProductFeature.StateChanged += OnProductFeatureStateChanged;
    }

    public virtual void Deactivate()
    {
        ProductFeature.StateChanged -= OnProductFeatureStateChanged;
    }

    private void OnProductFeatureStateChanged(object s, EventArgs e)
    {
        UpdateWholeState();
    }

    /// <summary>
    /// A blocked feature counts as unavailable.
    /// </summary>
    protected bool GetUnavailability()
    {
        return ProductFeature.IsBlocked;
    }
}
