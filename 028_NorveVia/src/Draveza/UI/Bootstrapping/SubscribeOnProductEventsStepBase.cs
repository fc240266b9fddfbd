/*
 * Base for a bootstrapping step that turns product requests into settings-window navigation.
 * Execute stores the container, registers two handlers on ProductEvents, and then passes the same
 * ProductEvents to the derived Run. Both handlers end in ShowSettings, which maps a native profile
 * name to a settings page through IViewNavigator and always reports Decided. Derived classes can
 * claim extra profiles by overriding ShowProductSpecificSettings.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public abstract class SubscribeOnProductEventsStepBase : BaseInitializationStep
    {
        /// <summary>
        /// Trace component
        /// </summary>
        protected static readonly ComponentTracer Trace = ComponentTracer.Get("Services");

        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Receives the ProductEvents instance after the base has registered its settings handlers.
        /// </summary>
        protected abstract void Run(ProductEvents productEvents);

        /// <inheritdoc/>
        protected override void Execute(IUnityContainer container)
        {
            Container = container;
            var productEvents = Container.Resolve<ProductEvents>();
            // The handlers are set before Run, so derived code sees ProductEvents already wired
            // for settings requests.
            SetProductEventsHandlers(productEvents);
            Run(productEvents);
        }

        private void SetProductEventsHandlers(ProductEvents productEvents)
        {
            productEvents.SetShowSettingsWindowHandler(OnPragueNotifyProfileRequest);
            productEvents.SetShowSettingsWindowHandler(OnPragueAskGuiRequest);
        }

        private RequestResult OnPragueNotifyProfileRequest(ProfileAction profileAction)
        {
            // A null or whitespace-only Info sends no statistic. Any other Info is reported as a
            // click before the settings page opens.
            if (!string.IsNullOrWhiteSpace(profileAction.Info))
            {
                // The sender is resolved on each request rather than kept in a field.
                var statisticsService = Container.Resolve<NorveVia.UI.Platform.Services.Statistics.DeferredUiStatisticSender>();
                statisticsService.ClickEvent(profileAction.Info);
            }

            return ShowSettings(profileAction.Profile);
        }

        private RequestResult OnPragueAskGuiRequest(AskGuiAction askGuiAction) =>
            ShowSettings(askGuiAction.Profile);

        private RequestResult ShowSettings(string profileName)
        {
            var navigationService = Container.Resolve<IViewNavigator>();

            // A null or empty name opens the common page, for example an AskGuiAction that carries
            // no Profile.
            if (string.IsNullOrEmpty(profileName))
            {
                // Open Settings at Common.
                navigationService.ShowSettings();
                return RequestResult.Decided;
            }

            ProfileName profile = default;

            // A name that does not parse opens no page but still returns Decided.
            if (ProfileNameConverter.TryParseNativeName(profileName, out profile))
            {
                switch (profile)
                {
                    case ProfileName.HttpScan:
                        // Open Settings at IM and Web Anti-Virus
                        navigationService.ShowWebAntiVirusSettings();
                        break;
                    case ProfileName.MailAntiVirus:
                        // Open Settings at Mail Anti-Virus
                        navigationService.ShowMailAntiVirusSettings();
                        break;
                    default:
                        // Any parsed profile other than HttpScan and MailAntiVirus goes to the
                        // override first. The common page opens only when the override returns
                        // false.
                        if(!ShowProductSpecificSettings(profile))
                        {
                            // Open Common Settings
                            navigationService.ShowSettings();
                        }
                        break;
                }
            }

            // Every path reports Decided, including unknown profile names.
            return RequestResult.Decided;
        }

        /// <summary>
        /// Called in order to show product component specific settings
        /// </summary>
        /// <returns>True if handled profile name, otherwise false</returns>
        protected virtual bool ShowProductSpecificSettings(ProfileName profile)
        {
            // The base version declines every profile. Without an override, each parsed profile
            // other than the two handled above opens the common Settings page.
            return false;
        }
    }
}
