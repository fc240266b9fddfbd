/*
 * Base for a bootstrapping step that starts OS-level monitoring. Execute stores the container,
 * runs the derived Run, then subscribes to system time and user-preference events. After that it
 * starts tracer-settings monitoring. A time change, or a preference change in the Locale category,
 * clears cached culture and time-zone data on a background task.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Core.Shared;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.SystemInfo;
using Microsoft.Win32;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    ///     Base class for initialization steps related to
    ///     initialization of OS UI monitoring.
    /// </summary>
    public abstract class StartMonitoringServicesStepBase : BaseInitializationStep
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Services");

        /// <summary>
        ///     Container with required services.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        ///     Starts monitoring of required OS stuff.
        /// </summary>
        protected abstract void Run();

        /// <summary>
        ///     Performs execution of initialization logic.
        /// </summary>
        /// <param name="container">Container with required services.</param>
        protected override void Execute(IUnityContainer container)
        {
            Container = container;

            // Run happens before the subscriptions below. Container is already set when derived
            // code runs, but the culture-cache handlers are not yet attached.
            Run();

            var systemEvents = Container.Resolve<ISystemEvents>();
            // The handlers are instance methods, so the subscriptions keep this step reachable
            // from the ISystemEvents instance.
            systemEvents.TimeChanged += OnTimeChanged;
            systemEvents.UserPreferenceChanged += OnUserPreferenceChanged;

            Container.Resolve<TracerSettingsMonitoringService>().StartMonitoring();
        }

        private void ClearCultureInfoAndTimeZoneCache()
        {
            // The task is started but not awaited. The event handler returns at once, and any
            // exception stays on the task.
            Task.Factory.StartNew(() =>
            {
                CultureInfo.CurrentCulture.ClearCachedData();
                CultureInfo.CurrentUICulture.ClearCachedData();
                TimeZoneInfo.ClearCachedData();
            });
        }

        private void OnTimeChanged(object sender, EventArgs args)
        {
            Trace.TraceInformation("System time changed. Clear CultureInfo and TimeZone cache.");
            ClearCultureInfoAndTimeZoneCache();
        }

        private void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs args)
        {
            // Other categories, such as Color or Desktop, are ignored. Only Locale changes trigger
            // the cache clearing.
            if (args.Category == UserPreferenceCategory.Locale)
            {
                Trace.TraceInformation($"UserPreferenceChanged in category {args.Category}. Clear CultureInfo and TimeZone cache.");
                ClearCultureInfoAndTimeZoneCache();
            }
        }
    }
}
