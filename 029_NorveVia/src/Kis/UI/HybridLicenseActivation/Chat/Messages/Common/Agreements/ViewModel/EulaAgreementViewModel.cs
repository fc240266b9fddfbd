/*
 * EULA screen for hybrid activation that adds a Reject command and a privacy statement link to the
 * base agreement view model. Two checkbox-bound properties gate AcceptCommand: the read
 * confirmation always applies, and the terms-of-usage confirmation applies only when IsGdpr is
 * set. The IsGdpr flag is also appended to the technical IDs of the view model and its commands
 * for UI event statistics.
 */
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel
{
    [UiEventStatistics]
    public sealed class EulaAgreementViewModel : BaseAgreementViewModel, ICommandTechnicalIdModifier, IViewModelTechnicalIdModifier
    {
        private bool _isTermOfUsageAccepted;
        private bool _isReadAccepted;

        public EulaAgreementViewModel(
            IRejectableAgreementAcceptanceCommandsHandler handler,
            string customProductName,
            bool isGdpr,
            OpenUrlInDefaultBrowser openUrlService,
            ProductUrlProvider productUrlProvider)
            : base(
                handler,
                customProductName)
        {
            Guard.ArgumentIsNotNull(openUrlService, nameof(openUrlService));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

            // The link opens the statement URL through the browser service and passes this type's
            // name along with it.
            StatementOfConfidentialityLink = new NavigateExternalCommand(() =>
                openUrlService.OpenExternalUrl(productUrlProvider.StatementOfConfidentialityLink(), GetType().Name));

            IsGdpr = isGdpr;

            // This is read once at construction, so RejectCommand's can-execute never changes
            // afterwards.
            CanReject = handler.CanReject();

            Tracer.TraceInformation($"{nameof(CanReject)}: {CanReject}");

            RejectCommand = new DelegateCommand(
                () =>
                {
                    handler.Reject();
                    Tracer.TraceInformation($"{nameof(RejectCommand)} executed");
                },
                () => CanReject);
        }

        public bool IsGdpr { get; }

        public ICommand RejectCommand { get; }
        public ICommand StatementOfConfidentialityLink { get; }

        public bool CanReject { get; }

        public bool IsReadAccepted
        {
            get => _isReadAccepted;
            // Both setters raise PropertyChanged even when the value is unchanged. They then make
            // AcceptCommand re-query CanAccept so that the button state updates.
            set
            {
                _isReadAccepted = value;
                RaisePropertyChanged(nameof(IsReadAccepted));
                AcceptCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsTermOfUsageAccepted
        {
            get => _isTermOfUsageAccepted;
            set
            {
                _isTermOfUsageAccepted = value;
                RaisePropertyChanged(nameof(IsTermOfUsageAccepted));
                AcceptCommand.RaiseCanExecuteChanged();
            }
        }

        public override AgreementType AgreementType { get; } = AgreementType.Eula;

        public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // Appending IsGdpr keeps statistics for the GDPR and non-GDPR variants of the same
            // commands apart.
            builder.AppendFlag(nameof(IsGdpr), IsGdpr);
        }

        public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
        {
            builder.AppendFlag(nameof(IsGdpr), IsGdpr);
        }

        protected override bool CanAccept()
        {
            // Both flags start false, so accepting is disabled at first. In the non-GDPR case,
            // read = true enables it whatever the terms flag is. In the GDPR case, read = true
            // with terms = false stays disabled, and both true enables it.
            return _isReadAccepted && (IsGdpr ? _isTermOfUsageAccepted : true);
        }

        protected override void Accept()
        {
            Handler.Accept();
        }
    }
}
