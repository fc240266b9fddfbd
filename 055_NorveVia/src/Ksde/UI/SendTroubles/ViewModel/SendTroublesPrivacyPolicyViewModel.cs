/*
 * Exposes the privacy policy text for the send-troubles screen, read once from a non-null provider
 * during construction and never refreshed afterwards.
 */
using NorveVia.Ksde.UI.Services.Support;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.SendTroubles.ViewModel
{
    public sealed class SendTroublesPrivacyPolicyViewModel
    {
        public SendTroublesPrivacyPolicyViewModel(PrivacyPolicyProvider privacyPolicyProvider)
        {
            Guard.ArgumentIsNotNull(privacyPolicyProvider, null, nameof(privacyPolicyProvider));

            PrivacyPolicyText = privacyPolicyProvider.ReadPrivacyPolicy();
        }

        public string PrivacyPolicyText { get; private set; }
    }
}
