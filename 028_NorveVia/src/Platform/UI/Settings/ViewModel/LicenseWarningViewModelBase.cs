using System;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Platform.UI.Settings.ViewModel
{
    /// <summary>
    /// The license warning that a settings or component page shows for its feature: it is shown
    /// while the license blocks the feature, and follows the feature's state.
    /// </summary>
    public class LicenseWarningViewModelBase : BaseViewModel
    {
        private readonly IProductFeature _feature;

        public LicenseWarningViewModelBase(IProductFeature feature)
        {
            _feature = Guard.EnsureArgumentIsNotNull(feature);
            _feature.StateChanged += OnFeatureStateChanged;
        }

        public bool IsWarningVisible => _feature.IsBlocked;

        private void OnFeatureStateChanged(object sender, EventArgs e) => RaisePropertyChanged(nameof(IsWarningVisible));
    }
}
