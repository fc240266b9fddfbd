/*
 * Gives derived view models typed access to the state provider stored by the untyped base class.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.AIScamProtection.ViewModel {
    public abstract class BaseScamProtectionFeatureViewModel<TScamFeatureStateProvider> : BaseScamProtectionFeatureViewModel where TScamFeatureStateProvider : BaseScamProtectionFeatureStateProvider{
        protected BaseScamProtectionFeatureViewModel(TScamFeatureStateProvider scamProtectionFeatureStateProvider) : base(scamProtectionFeatureStateProvider) {}

        /// <summary>
        /// Checked on every access rather than once at construction, through the guard extension.
        /// </summary>
        protected TScamFeatureStateProvider FeatureStateProvider => _scamProtectionFeatureStateProvider.EnsureArgumentIsInstanceOfType<TScamFeatureStateProvider>();
    }
}
