/*
 * Base for cards tied to a product feature. It looks the feature up once by id and takes the
 * card's availability from it. Between Activate and Deactivate, it keeps IsBlocked in step with
 * the feature's StateChanged event.
 */
using System;

using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

public abstract class FeatureBoundTechnologyViewModel : BaseTechnologyViewModel, IActivationAware
{
    /// <summary>
    /// Read from the feature on every access, replacing the base class's fixed true.
    /// </summary>
    public override bool IsAvailable => _productFeature.IsAvailable;

    private bool _isBlocked;
    /// <summary>
    /// Starts false until Activate first reads the feature. The protected setter lets subclasses
    /// change it with change notification.
    /// </summary>
    protected bool IsBlocked
    {
        get => _isBlocked;
        set => SetProperty(ref _isBlocked, value);
    }

    private readonly IProductFeature _productFeature;

    public FeatureBoundTechnologyViewModel(IProductFeaturesProvider productFeaturesProvider,
                                           FeatureId featureId,
                                           TechnologyType technologyType)
        : base(technologyType)
    {
        _productFeature = productFeaturesProvider.EnsureArgumentIsNotNull().GetFeatureById(featureId);
    }

    public virtual void Activate()
    {
        _productFeature.StateChanged += OnFeatureStateChanged;
        // Read after subscribing, so a state change just before this line is still reflected.
        IsBlocked = _productFeature.IsBlocked;
    }

    public virtual void Deactivate()
    {
        _productFeature.StateChanged -= OnFeatureStateChanged;
    }

    private void OnFeatureStateChanged(object sender, EventArgs e)
    {
        IsBlocked = _productFeature.IsBlocked;
    }
}
