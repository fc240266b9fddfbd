/*
 * Base for alert view models whose window-shown and click statistics events both get the Message
 * event group, through explicit implementations reachable only via those interfaces.
 */
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Notifications;

public abstract class SpecialAlertViewModel :
    BaseViewModel,
    IUiEventModifierForShown,
    IUiEventModifierForClick
{
    void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder) => builder.SetGroup(EventGroup.Message);
    void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder) => builder.SetGroup(EventGroup.Message);
}
