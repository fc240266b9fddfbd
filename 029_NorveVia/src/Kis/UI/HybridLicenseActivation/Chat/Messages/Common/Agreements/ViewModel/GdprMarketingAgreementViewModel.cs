using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel
{
    /// <summary>
    /// ViewModel для маркетингового соглашения GDPR, которое можно подтвердить позже
    /// </summary>
    [UiEventStatistics]
    public sealed class GdprMarketingAgreementViewModel : GdprSkippableAgreementViewModel
    {
        /// <summary>
        /// Конструктор ViewModel для маркетингового соглашения GDPR
        /// </summary>
        public GdprMarketingAgreementViewModel(
            [NotNull] ISkippableAgreementAcceptanceCommandsHandler handler,
            string customProductName)
            : base(handler, customProductName)
        { }

        /// <summary>
        /// Тип соглашения
        /// </summary>
        public override AgreementType AgreementType { get; } = AgreementType.Marketing;
    }
}
