/*
 * Adds visual-tree description parts for settings component pages and advice items on top of the
 * core registrations, and is registered with a single lifetime as the IDescriptorPartsRegistrar
 * implementation.
 */
namespace NorveVia.Kis.UI.Statistics
{
    using NorveVia.Kis.UI.NotificationCenter.UserControls;
    using NorveVia.Kis.UI.NotificationCenter.ViewModel;
    using NorveVia.Kis.UI.Settings.UserControls;
    using NorveVia.UI.Core.Visuals.Statistic;
    using NorveVia.UI.Framework.IoC.Modularity.Attributes;
    using NorveVia.UI.Framework.IoC.Lifetime;
    using NorveVia.UI.Framework.UiKit.Diagnostics;
    using NorveVia.UI.Framework.UiKit.Extensions;

    [RegisterType(LifetimeType.Single, new[] { typeof(IDescriptorPartsRegistrar) })]
    public sealed class KisDescriptorPartsRegistrar : CoreDescriptorPartsRegistrar
    {
        public override void RegisterTo(IVisualTreeDescriptorService service)
        {
            // Runs the base registrations first, so the core parts are still registered alongside
            // these.
            base.RegisterTo(service);

            // A settings page is described by its localized caption and the binding path of its
            // enabled flag.
            service.RegisterParts<SettingsComponentPage>(
                element => element.GetLocalizationPart(SettingsComponentPage.CaptionProperty),
                element => element.GetBindingPathPart(SettingsComponentPage.IsComponentEnabledProperty)
            );

            // Uses the notification text for problem notifications; for any other data context it
            // falls back to ToString, or null when there is none.
            service.RegisterParts<AdviceItem>(
                element => element.GetDataContext() is ProblemNotificationViewModel notificationViewModel
                    ? $"{notificationViewModel.Notification}"
                    : element.GetDataContext()?.ToString()
            );
        }
    }
}
