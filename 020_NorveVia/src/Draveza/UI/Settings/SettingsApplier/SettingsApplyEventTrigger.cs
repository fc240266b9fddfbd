/*
 * Trigger that, while its element is loaded, listens for the SettingApplyFailed routed event,
 * marks it handled and runs the trigger's attached actions. The subscription follows the element's
 * Loaded/Unloaded cycle. Attaching subscribes at once if the element is already loaded, unloading
 * goes back to waiting for Loaded, and detaching removes every hook. The _isSubscribed flag keeps
 * AddHandler and RemoveHandler from running twice in a row.
 */
using System.Windows;
using NorveVia.Kis.UI.Settings.SettingsApplier;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.Kis.UI.Settings.SettingsApplier
{
    public class SettingsApplyEventTrigger : TriggerBase<FrameworkElement>
    {
        /// <summary>
        /// Cached delegate, so that RemoveHandler is given the same instance that AddHandler
        /// registered.
        /// </summary>
        private readonly SettingApplyFailedEventHandler _settingApplyFailEventHandler;
        private bool _isSubscribed;

        public SettingsApplyEventTrigger()
        {
            this._settingApplyFailEventHandler = this.OnSettingApplyFail;
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            // An element that is already loaded won't raise Loaded again, so the handler is called
            // directly with synthetic args.
            if (this.AssociatedObject.IsLoaded)
            {
                this.OnLoaded(this.AssociatedObject, new RoutedEventArgs(FrameworkElement.LoadedEvent, this));
            }
            else
            {
                this.AssociatedObject.Loaded += this.OnLoaded;
            }
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.Loaded -= this.OnLoaded;
            this.AssociatedObject.Unloaded -= this.OnUnloaded;
            this.TryUnsubsribe();
            base.OnDetaching();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded is one-shot here: it is dropped after firing and put back only by OnUnloaded.
            this.AssociatedObject.Loaded -= this.OnLoaded;
            this.AssociatedObject.Unloaded += this.OnUnloaded;
            this.TrySubsribe();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Re-arms Loaded so the element resubscribes when it is loaded again.
            this.AssociatedObject.Loaded += this.OnLoaded;
            this.AssociatedObject.Unloaded -= this.OnUnloaded;
            this.TryUnsubsribe();
        }

        private void TrySubsribe()
        {
            if (!this._isSubscribed)
            {
                this.AssociatedObject.AddHandler(SettingsApplyEvents.SettingApplyFailedEvent, this._settingApplyFailEventHandler);
                this._isSubscribed = true;
            }
        }

        private void TryUnsubsribe()
        {
            if (this._isSubscribed)
            {
                this.AssociatedObject.RemoveHandler(SettingsApplyEvents.SettingApplyFailedEvent, this._settingApplyFailEventHandler);
                this._isSubscribed = false;
            }
        }

        private void OnSettingApplyFail(object sender, SettingApplyFailedEventArgs e)
        {
            // The raiser checks Handled after each window and stops once a handler has set it.
            e.Handled = true;

            this.InvokeActions(new InteractionRequestedEventArgs(new InteractionObject()));
        }
    }
}
