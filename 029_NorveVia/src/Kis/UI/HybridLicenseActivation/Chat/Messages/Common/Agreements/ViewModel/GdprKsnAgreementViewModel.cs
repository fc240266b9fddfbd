using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel
{
    /// <summary>
    /// ViewModel для соглашения GDPR о KSN, которое можно подтвердить позже
    /// </summary>
    [UiEventStatistics]
    public sealed class GdprKsnAgreementViewModel : GdprSkippableAgreementViewModel
    {
        /// <summary>
        /// Конструктор ViewModel для соглашения GDPR о KSN
        /// </summary>
        public GdprKsnAgreementViewModel(
            [NotNull] ISkippableAgreementAcceptanceCommandsHandler handler,
            string customProductName)
            : base(handler, customProductName)
        { }

        /// <summary>
        /// Тип соглашения
        /// </summary>
        public override AgreementType AgreementType { get; } = AgreementType.Ksn;
    }
}
