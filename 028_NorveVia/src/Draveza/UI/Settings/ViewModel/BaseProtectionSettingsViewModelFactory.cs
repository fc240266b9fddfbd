/*
 * Base class for factories that build the protection component view models shown in settings.
 * Subclasses call RegisterProtectionComponent to queue one factory per component type. Create runs
 * the queued factories in registration order, and each one asks the info provider whether its
 * component exists before calling the subclass's CreateComponent. Absent components are dropped
 * from the result. GetOrAddToCache gives subclasses a per-type dictionary for keeping built view
 * models.
 */
using System;
using NorveVia.Kis.UI.Settings.ViewModel;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    public abstract class BaseProtectionSettingsViewModelFactory
    {
        private readonly List<Func<Option<ProtectionComponentViewModel>>> _registeredProtectionComponentsFactories = new();
        private readonly Dictionary<ProtectionComponentType, ProtectionComponentViewModel> _protectionComponentsCache = new();

        #region Resolving
        /// <summary>
        /// Create is deferred LINQ, so factories run only when the result is enumerated. Each
        /// enumeration runs them again and repeats the HasComponent checks.
        /// </summary>
        public IEnumerable<ProtectionComponentViewModel> Create()
        {
            return _registeredProtectionComponentsFactories
                .Select(factory => factory())
                .Where(component => component.HasValue)
                .Select(o => o.Value);
        }

        protected abstract Option<ProtectionComponentViewModel> CreateComponent(ProtectionComponentType componentType,
                                                                                ProtectionComponentGroup group,
                                                                                Action navigateCommand);
        #endregion

        #region Setup
        protected IViewNavigator ViewNavigator { get; }

        protected ProtectionComponentInfoProvider ProtectionComponentInfoProvider { get; }

        /// <summary>
        /// The presence check lives inside the closure, so it is made at Create time, not at
        /// registration. navigateCommand defaults to null and is forwarded as is.
        /// </summary>
        protected void RegisterProtectionComponent(ProtectionComponentType componentType,
                                                   ProtectionComponentGroup group,
                                                   Action navigateCommand = null)
        {
            _registeredProtectionComponentsFactories.Add(
                () =>
                {
                    if (ProtectionComponentInfoProvider.HasComponent(componentType))
                    {
                        Trace.TraceInformation($"Register component of type {componentType}");
                        return CreateComponent(componentType, group, navigateCommand);
                    }

                    Trace.TraceInformation($"Missed component of type {componentType}");
                    return Option.None<ProtectionComponentViewModel>();
                });
        }
        #endregion

        #region Cache
        /// <summary>
        /// The cache is keyed by component type, giving at most one entry per type;
        /// viewmodelFactory receives that type as its argument.
        /// </summary>
        protected ProtectionComponentViewModel GetOrAddToCache(ProtectionComponentType componentType,
            Func<ProtectionComponentType, ProtectionComponentViewModel> viewmodelFactory)
        {
            return _protectionComponentsCache.GetOrAdd(componentType, viewmodelFactory);
        }
        #endregion

        protected static ComponentTracer Trace { get; } = ComponentTracer.Get("Settings");
    }
}
