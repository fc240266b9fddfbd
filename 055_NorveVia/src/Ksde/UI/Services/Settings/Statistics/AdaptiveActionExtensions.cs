/*
 * Extension helpers for adaptive actions: one maps an action to the UI connection mode, and one
 * builds a field-by-field copy.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Ksde.UI.Services.Settings.Statistics
{
    using Eka = NorveVia.Platform.NativeInterop.Eka;
    public static class AdaptiveActionExtensions
    {
        public static ConnectionMode GetConnectionMode(
            this Eka.Ksde.AdaptiveAction adaptiveAction)
        {
            Guard.ArgumentIsNotNull(adaptiveAction);
            
            // atAllow becomes ConnectAfterConfirmation when PerformNotification is set and
            // DoNotConnect otherwise. atConnectToVpn becomes ConnectAutomatically, and any other
            // action yields UndefinedConnectionMode.
            return adaptiveAction.Action switch
            {
                Eka.Ksde.ActionType.atAllow => 
                    adaptiveAction.PerformNotification ? ConnectionMode.ConnectAfterConfirmation : ConnectionMode.DoNotConnect,
                Eka.Ksde.ActionType.atConnectToVpn => ConnectionMode.ConnectAutomatically,
                _ => ConnectionMode.UndefinedConnectionMode
            };
        }
        
        public static Eka.Ksde.AdaptiveAction DeepCopy(
            this Eka.Ksde.AdaptiveAction adaptiveAction)
        {
            Guard.ArgumentIsNotNull(adaptiveAction);
            
            // Copies Enable, PerformNotification, RegionId and Action into a new instance, so
            // later assignments to the copy leave the source as it was.
            return new Eka.Ksde.AdaptiveAction
            {
                Enable = adaptiveAction.Enable,
                PerformNotification = adaptiveAction.PerformNotification,
                RegionId = adaptiveAction.RegionId,
                Action = adaptiveAction.Action
            };
        }
    }
}
