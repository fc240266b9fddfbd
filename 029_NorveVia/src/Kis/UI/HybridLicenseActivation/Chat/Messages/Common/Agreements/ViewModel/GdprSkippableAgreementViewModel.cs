using System.Windows.Input;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel
{
    /// <summary>
    /// Базовый класс для вьюмоделей соглашений, которые по GDPR, их можно подтверждать после аппрува активации
    /// </summary>
    public abstract class GdprSkippableAgreementViewModel : BaseAgreementViewModel
    {
        /// <summary>
        /// Конструктор базового класса для вьюмоделей соглашений, которые по GDPR, их можно подтверждать после аппрува активации
        /// </summary>
        public GdprSkippableAgreementViewModel(ISkippableAgreementAcceptanceCommandsHandler handler, string customProductName)
            : base(handler, customProductName)
        {
            SkipCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Skip");
                handler.Skip();
            });
        }

        /// <summary>
        /// Команда для отложенного подтверждения соглащения
        /// </summary>
        public ICommand SkipCommand { get; }

        /// <inheritdoc/>
        protected override void Accept() => Handler.Accept();
    }
}
