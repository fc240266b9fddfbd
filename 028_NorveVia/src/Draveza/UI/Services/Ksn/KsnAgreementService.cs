/*
 * Exposes whether the Ksn agreement is accepted and raises its own event only when
 * AgreementsManager reports a change to that agreement type.
 */
namespace NorveVia.Kis.UI.Services.Ksn
{
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Framework.Guards;
    using System;

    public sealed class KsnAgreementService : IKsnAgreementService
    {
        private readonly AgreementsManager _agreementsManager;

        /// <summary>
        /// Starting with an empty delegate lets the event be raised without a null check.
        /// </summary>
        public event Action OnAgreementAcceptanceChanged = () => { };

        public KsnAgreementService(AgreementsManager agreementsManager)
        {
            Guard.ArgumentIsNotNull(agreementsManager);

            _agreementsManager = agreementsManager;
            // The wrapper is given an unsubscribe lambda so it can detach itself from the
            // manager's event.
            _agreementsManager.OnAgreementAcceptanceChanged += WeakEventHandler.Wrap<AgreementAcceptanceEventArgs>(
                OnParticipantStatusChanged,
                eh => _agreementsManager.OnAgreementAcceptanceChanged -= eh);
        }

        public bool IsAgreementAccepted
        {
            get { return _agreementsManager.IsAgreementAccepted(AgreementType.Ksn); }
        }

        private void OnParticipantStatusChanged(object sender, AgreementAcceptanceEventArgs e)
        {
            // Changes to other agreement types are ignored.
            if (e.AgreementType != AgreementType.Ksn)
            {
                return;
            }

            OnAgreementAcceptanceChanged();
        }
    }
}
