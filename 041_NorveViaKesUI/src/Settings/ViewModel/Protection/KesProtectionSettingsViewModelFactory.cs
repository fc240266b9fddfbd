/*
 * Supplies the product-specific protection component view models for the settings screen.
 * CreateComponent builds a KesProtectionComponentViewModel from the base factory's info provider
 * and navigator plus the converter field, and keeps one instance per component type in the base
 * cache.
 */
using System;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection
{
    public sealed class KesProtectionSettingsViewModelFactory : BaseProtectionSettingsViewModelFactory
    {
        private readonly IComponentTypeConverter _componentTypeConverter;

        protected override Option<ProtectionComponentViewModel> CreateComponent(ProtectionComponentType componentType, ProtectionComponentGroup group, Action navigateCommand)
        {
            Func<ProtectionComponentViewModel> viewModelFactory = () => new KesProtectionComponentViewModel(componentType, group, ProtectionComponentInfoProvider, _componentTypeConverter, navigateCommand, ViewNavigator);

            Trace.TraceInformation($"Add component {componentType}");

            // The lambda ignores its argument and builds from the captured componentType, and the
            // trace above runs even when a cached instance is returned.
            return Option.FromReference(GetOrAddToCache(componentType, c => viewModelFactory()));
        }
    }
}
