using System;
using NorveVia.Kis.UI.Agreements.Tfu.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Agreements.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Chat.ViewModel
{
    /// <summary>
    /// Объект взаимодействия из ViewModel в GUI для окна соглашения
    /// </summary>
    public sealed class AgreementInteractionObject : InteractionObject
    {
        /// <summary>
        /// One tracer shared by every instance and logged under the Chat component.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Chat");

        public AgreementInteractionObject(ITfuController controller, AgreementsManager agreementsManager, 
            AgreementType agreementType, BrinenoAgreementsManager brinenoAgreementsManager)
        {
            Guard.ArgumentIsNotNull(controller, nameof(controller));
            Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            Guard.ArgumentIsNotNull(brinenoAgreementsManager, nameof(brinenoAgreementsManager));
            
            // Copied once, so a later tier change on the controller is not seen here.
            TierName = controller.TierName;
            AgreementType = agreementType;
            // The text is fetched on the first read of AgreementText, not here. In the default
            // Lazy mode, a failed fetch is cached and thrown again on every later read.
            _agreementText = new Lazy<string>(() => agreementsManager.GetAgreementText(agreementType));
            // Read once at construction, so accepting another Brineno agreement later does not change
            // this value.
            BrinenoAgreementType = brinenoAgreementsManager.GetAcceptedBrinenoAgreementType(null);
            Trace.TraceInformation($"BrinenoAgreementType: {BrinenoAgreementType}");
        }

        /// <summary>
        /// Наименование тира
        /// </summary>
        public string TierName { get; }
        
        /// <summary>
        /// Тип принятого соглашения Brineno.
        /// </summary>
        public BrinenoAgreementType BrinenoAgreementType { get; }

        /// <summary>
        /// Текущий отображемый тип соглашения.
        /// </summary>
        public AgreementType AgreementType { get; }

        /// <summary>
        /// Текст соглашения.
        /// </summary>
        public string AgreementText => _agreementText.Value;

        private readonly Lazy<string> _agreementText;
    }
}
