namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;

/// <summary>
/// Receiver of <see cref="ApplicationWrapper"/>'s objects, emits when some property inited or changed.
/// </summary>
public interface IApplicationWrapperEventsListener
{
        /// <summary>
        /// Listeners receive only the notification and must read the new value from the wrapper.
        /// </summary>
        void OnSelfStartPermissionChangedEvent();

        void OnCustomRulesChangedEvent();

        /// <summary>
        /// Only inherited-property changes carry a RuleChange describing what changed.
        /// </summary>
        void OnInheritedPropertiesChangedEvent(RuleChange ruleChange);
}
