/*
 * Routes a settings-saved notification to a target window. The dispatcher returns the target, and
 * the notifier fires the notification and accepts weakly held handlers.
 */
using System;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface ISettingsSavedNotificationDispatcher
{
    SettingsSavedNotificationTarget GetTarget();
}

public interface ISettingsSavedNotifier
{
    SettingsSavedNotificationTarget Target { get; set; }
    void NotifySettingsSaved();
    void SubscribeWeakly(Action<SettingsSavedNotificationTarget> handler);
}

public enum SettingsSavedNotificationTarget
{
    MainWindow,
    SupportWindow
}

} // NorveVia.UI.Platform.Services.Settings
