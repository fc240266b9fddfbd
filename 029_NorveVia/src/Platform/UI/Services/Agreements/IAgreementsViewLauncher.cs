/*
 * Contract for opening agreement-related views: an awaitable accept prompt that yields a bool, a
 * read-only agreement view, cloud description and protection views, the Ksn agreement, and three
 * overloads of the feedback confirmation, one taking a callback.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Platform.UI.Services.Agreements
{
    public interface IAgreementsViewLauncher
    {
        Task<bool> ShowAcceptAgreement(AgreementType agreementType, AgreementSettingsController agreementSettingsController);
        void ShowCloudDescription();
        void ShowCloudProtection();
        void ShowAgreementForRead(AgreementType agreementType);
        void ShowKsnAgreement();
        void ShowKsnFeedbackConfirmation(AgreementSettingsController agreementSettingsController);
        void ShowKsnFeedbackConfirmation();
        void ShowKsnFeedbackConfirmation(Action callback);
    }
}
