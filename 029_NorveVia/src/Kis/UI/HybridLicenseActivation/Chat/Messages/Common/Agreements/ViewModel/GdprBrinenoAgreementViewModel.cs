/*
 * A view model for a GDPR agreement about BRINENO integration that can be confirmed later. It
 * hands the handler and product name to the skippable base, which sets up the skip command and
 * routes Accept to the handler. It then adds the agreement variant, which is checked and traced
 * before it is stored. AgreementType is fixed to Brineno.
 */
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel
{
    /// <summary>
    /// ViewModel для соглашения GDPR об интеграции с BRINENO, которое можно подтвердить позже
    /// </summary>
    [UiEventStatistics]
    public sealed class GdprBrinenoAgreementViewModel : GdprSkippableAgreementViewModel
    {
        /// <summary>
        /// Конструктор ViewModel для соглашения GDPR об интеграции с BRINENO
        /// </summary>
        public GdprBrinenoAgreementViewModel(
            [NotNull] ISkippableAgreementAcceptanceCommandsHandler handler,
            BrinenoAgreementType brinenoAgreementType,
            string customProductName)
            : base(handler, customProductName)
        {
            // Only LicenseRestrictionsAndBrinenoIntegration and BrinenoIntegration pass this
            // check. Any other value fails the assertion with a message that names that value.
            Guard.Assert(brinenoAgreementType.In(BrinenoAgreementType.LicenseRestrictionsAndBrinenoIntegration, BrinenoAgreementType.BrinenoIntegration),
                $"Unexpected agreement type '{brinenoAgreementType}'");

            BrinenoAgreementType = brinenoAgreementType;
            // The trace line reads, for example, "BrinenoAgreementType: BrinenoIntegration".
            Tracer.TraceInformation($"{nameof(BrinenoAgreementType)}: {BrinenoAgreementType}");
        }

        /// <summary>
        ///     Идентификатор соглашения
        /// </summary>
        public BrinenoAgreementType BrinenoAgreementType { get; }

        /// <summary>
        ///     Тип соглашения
        /// </summary>
        public override AgreementType AgreementType { get; } = AgreementType.Brineno;
    }
}
