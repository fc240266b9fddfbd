/*
 * Confirmation object that carries a request tier, fixed at construction and exposed read-only to
 * whoever handles the confirmation.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Migration.ViewModel
{
    public class SaasTryTrialRequestViewModel : ConfirmationObject
    {
        public SaasTryTrialRequestViewModel(RequestTier tier)
        {
            Tier = tier;
        }

        public RequestTier Tier { get; }
    }
}
