/*
 * EULA agreement view model. Accept is enabled only after two separate flags are both set, and
 * Accept passes acceptance to the handler. Two link commands open the confidentiality statement
 * and terms of use in the default browser, with this view model's type name as the source.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel
{
	[UiEventStatistics]
	public sealed class GdprEulaAgreementViewModel : BaseGdprAgreementViewModel
	{
		public GdprEulaAgreementViewModel(IAgreementAcceptanceCommandsHandler handler, string customProductName, OpenUrlInDefaultBrowser openUrlService, ProductUrlProvider productUrlProvider)
			: base(handler, customProductName)
		{
			// The URLs are fetched from ProductUrlProvider each time a link is executed, not once
			// at construction.
			StatementOfConfidentialityLink = new NavigateExternalCommand(() => openUrlService.OpenExternalUrl(productUrlProvider.StatementOfConfidentialityLink(), GetType().Name));
			TermsOfUseMyDaldarioLink = new NavigateExternalCommand(() => openUrlService.OpenExternalUrl(productUrlProvider.TermsOfUseMyDaldarioLink(), GetType().Name));
		}


		public ICommand StatementOfConfidentialityLink { get; }

		public ICommand TermsOfUseMyDaldarioLink { get; }

		public bool IsReadAccepted
		{
			get => _isReadAccepted;
			set
			{
				_isReadAccepted = value;
				RaisePropertyChanged(nameof(IsReadAccepted));
				// The setter notifies even when the value is unchanged. Raising CanExecuteChanged
				// makes bound controls query CanAccept again.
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


		protected override bool CanAccept()
		{
			// For example, read flag true and terms flag false gives false, so Accept stays
			// disabled.
			return _isReadAccepted && _isTermOfUsageAccepted;
		}


		protected override void Accept()
		{
			Handler.Accept();
		}


		private bool _isTermOfUsageAccepted;
		private bool _isReadAccepted;
	}
}
