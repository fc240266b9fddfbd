// Stand-in for the Zalsalio UI host (absent): the agreements the host hands to 052's marketing setting,
// declared with the members 052 calls; the host's agreement objects and launcher are not here.
using System;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Zalsalio.UI.Agreements.Services
{
    /// <summary>
    /// One agreement as the UI shows it: its acceptance state, and accepting or rejecting it.
    /// </summary>
    public abstract class UiAgreement
    {
        public abstract AcceptanceState State { get; }

        public abstract void Accept();

        public abstract void Reject();
    }

    /// <summary>
    /// The agreements of each type: the latest one, an older accepted one, and rejecting one with its older ones.
    /// </summary>
    public interface IUiAgreementsProvider
    {
        event EventHandler AgreementsChanged;

        bool HasNewAgreements(AgreementType type);

        bool AgreementExists(AgreementType type);

        UiAgreement GetLatestAgreement(AgreementType type);

        bool TryGetOldAgreement(AgreementType type, out UiAgreement agreement);

        void RejectAgreementWithOldOnes(AgreementType type);
    }

    /// <summary>
    /// Shows the agreements' views.
    /// </summary>
    public interface IAgreementsViewLauncher
    {
    }
}

namespace NorveVia.Zalsalio.UI.Agreements.ViewModel
{
    using NorveVia.Zalsalio.UI.Agreements.Services;

    /// <summary>
    /// The marketing agreement dialog's model (the host's dialog, not here, would show the agreement and whether an
    /// older one was accepted; 052 only makes one and raises it).
    /// </summary>
    public class MarketingAgreementViewModel : ConfirmationObject
    {
        public MarketingAgreementViewModel(UiAgreement agreement, bool isAcceptedAtFirst)
        {
        }
    }
}

namespace NorveVia.Zalsalio.UI.Settings.ViewModel
{
    /// <summary>
    /// The marketing agreement's state in the settings.
    /// </summary>
    public enum MarketingAcceptanceState
    {
        NotSelected,
        Accepted,
        Rejected
    }
}
