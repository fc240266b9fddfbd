/*
 * Lists this assembly's container registrations in pairs. Each interface gets a
 * MapRegistrationDescriptor naming its implementation, and each implementation gets a
 * TypeRegistrationDescriptor that carries a lifetime. An interface lookup therefore goes through
 * its map to the concrete type. Every implementation here is a singleton except SystemEvents,
 * which is a weak singleton.
 */
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;
using NorveVia.UI.Framework.Storage.Mutable;
using NorveVia.UI.Framework.Storage.Mutable.Internals;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.SystemInfo.Internals;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.WinRT;
using System.Collections.Generic;

namespace evvivo.ui.framework.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override string AssemblyName => "evvivo.ui.framework";

        /// <summary>
        /// Each mapped implementation also appears once on its own with a lifetime, since the map
        /// descriptors take no lifetime argument.
        /// </summary>
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
            // System.Storage
            registrations.Add(new MapRegistrationDescriptor(typeof(IRegistry), typeof(WinRegistry)));
            registrations.Add(new MapRegistrationDescriptor(typeof(IRegistryTracker), typeof(WinRegistryTracker)));
            registrations.Add(new MapRegistrationDescriptor(typeof(IKeyValueStorage), typeof(InMemoryKeyValueStorage)));
            registrations.Add(new TypeRegistrationDescriptor(typeof(InMemoryKeyValueStorage), typeof(InMemoryKeyValueStorage), LifetimeType.Singleton));

            registrations.Add(new MapRegistrationDescriptor(typeof(IMutableParameterProvider), typeof(MutableParameterProvider)));
            // MutableParameterProvider builds this closed interface from a TimerIntervals id, so
            // this entry routes timer-interval lookups to TimerIntervalParameterStorage.
            registrations.Add(new MapRegistrationDescriptor(typeof(IMutableParameterStorage<TimerIntervals>), typeof(TimerIntervalParameterStorage)));
            // This matches the singleton lifetime named in the RegisterType attribute on
            // MutableParameterProvider.
            registrations.Add(new TypeRegistrationDescriptor(typeof(MutableParameterProvider), typeof(MutableParameterProvider), LifetimeType.Singleton));
            registrations.Add(new TypeRegistrationDescriptor(typeof(WinRegistry), typeof(WinRegistry), LifetimeType.Singleton));
            registrations.Add(new TypeRegistrationDescriptor(typeof(WinRegistryTracker), typeof(WinRegistryTracker), LifetimeType.Singleton));

            // System.SystemInfo

            registrations.Add(new MapRegistrationDescriptor(typeof(ISessionProvider), typeof(SessionProvider)));
            registrations.Add(new MapRegistrationDescriptor(typeof(ISystemEvents), typeof(SystemEvents)));

            registrations.Add(new TypeRegistrationDescriptor(typeof(SessionProvider), typeof(SessionProvider), LifetimeType.Singleton));
            registrations.Add(new TypeRegistrationDescriptor(typeof(SystemEvents), typeof(SystemEvents), LifetimeType.WeakSingleton));

            // System.Threading.Timers

            registrations.Add(new TypeRegistrationDescriptor(typeof(TimerIntervalParameterStorage), typeof(TimerIntervalParameterStorage), LifetimeType.Singleton));

            // System.WinRT

            registrations.Add(new MapRegistrationDescriptor(typeof(IWinRTLauncher), typeof(WinRTLauncher)));
            registrations.Add(new MapRegistrationDescriptor(typeof(IWinRTUISettings), typeof(WinRTUISettings)));

            registrations.Add(new TypeRegistrationDescriptor(typeof(WinRTLauncher), typeof(WinRTLauncher), LifetimeType.Singleton));
            registrations.Add(new TypeRegistrationDescriptor(typeof(WinRTUISettings), typeof(WinRTUISettings), LifetimeType.Singleton));
        }
    }
}
