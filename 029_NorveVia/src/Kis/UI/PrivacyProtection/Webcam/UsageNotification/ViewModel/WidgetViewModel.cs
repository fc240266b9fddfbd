/*
 * A base view model that tags both window-shown and click statistics events with the media-device
 * group. AudioVideoDeviceUsageViewModel calls the base method before adding its notification type,
 * which keeps the group set.
 */
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Framework.Mvvm;
using FeatureUsage = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.ViewModel
{
    public abstract class WidgetViewModel : BaseViewModel, IUiEventModifierForShown, IUiEventModifierForClick
    {
        public virtual void ModifyWindowShownEvent(UiEventBuilder builder)
        {
            builder.SetGroup(FeatureUsage.EventGroup.MediaDevice);
        }

        public virtual void ModifyClickEvent(UiEventBuilder builder)
        {
            builder.SetGroup(FeatureUsage.EventGroup.MediaDevice);
        }
    }
}
