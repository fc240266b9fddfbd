/*
 * Source of agreement status: an event for acceptance changes, synchronous and asynchronous reads
 * of agreement info, and per-feature permission checks.
 */
using System.Threading.Tasks;
using System;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kart.UI.Services.Agreement
{
    public interface IAgreementsInfoProvider
    {
        event EventHandler<AgreementAcceptanceEventArgs> OnAgreementAcceptanceChanged;
        AgreementsInfo GetAcceptedAgreements();
        Task<AgreementInfo[]> GetActualMainAgreementsStatusAsync();
        bool IsAgreementFeatureAllowed(AgreementFeature feature);
        bool AreMainAgreementsAccepted { get; }
    }

    /// <summary>
    /// The values are explicit and must stay as they are. The base type is uint because 3749922893
    /// exceeds the maximum of int.
    /// </summary>
    public enum AgreementFeature : uint
    {
        Feedback = 2053105129,
        FeedbackAboutPage = 3749922893,
        MinimumAgreementsAccepted = 66658450,
    }
}
