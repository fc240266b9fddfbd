/*
 * Reports whether the agreement is accepted and exposes an event for changes to that acceptance.
 */
using System;

namespace NorveVia.Kis.UI.Services.Ksn
{
    public interface IKsnAgreementService
    {
        bool IsAgreementAccepted { get; }
        event Action OnAgreementAcceptanceChanged;
    }
}
