/*
 * Registers core UI services with the container. Each concrete type (the statistics sender, the
 * times provider, its parameter storage and the browser script error suppression service) gets a
 * type registration with a lifetime. Each interface gets a map registration to one of those types.
 * The statistics sender is registered per scope, and the other three concrete types per
 * application.
 */
namespace evvivo.ui.core.IoC
{
    using System.Collections.Generic;
    using NorveVia.UI.Core.Browser.Services.Scripting;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Core.Times;
    using NorveVia.UI.Framework.IoC.Lifetime;
    using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
    using NorveVia.UI.Framework.Storage.Mutable;
    using NorveVia.UI.Framework.UiKit.Statistics;

    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
            registrations.Add(new TypeRegistrationDescriptor(typeof(UiKitStatisticsSender), typeof(UiKitStatisticsSender), LifetimeType.PerScope));
            registrations.Add(new MapRegistrationDescriptor(typeof(ITimesProvider), typeof(TimesProvider)));
            registrations.Add(new TypeRegistrationDescriptor(typeof(TimesParameterStorage), typeof(TimesParameterStorage), LifetimeType.PerApplication));
            registrations.Add(new TypeRegistrationDescriptor(typeof(TimesProvider), typeof(TimesProvider), LifetimeType.PerApplication));
            // TimesParameterStorage is the type behind mutable parameter storage keyed by TimeId.
            registrations.Add(new MapRegistrationDescriptor(typeof(IMutableParameterStorage<TimeId>), typeof(TimesParameterStorage)));
            registrations.Add(new MapRegistrationDescriptor(typeof(IStatisticsSender), typeof(UiKitStatisticsSender)));
            registrations.Add(new TypeRegistrationDescriptor(typeof(BrowserScriptErrorsSuppressService), typeof(BrowserScriptErrorsSuppressService), LifetimeType.PerApplication));
            registrations.Add(new MapRegistrationDescriptor(typeof(IBrowserScriptErrorsSuppressService), typeof(BrowserScriptErrorsSuppressService)));
        }

        /// <summary>
        /// The assembly name matches this module's namespace.
        /// </summary>
        public override string AssemblyName => "evvivo.ui.core";
    }
}
