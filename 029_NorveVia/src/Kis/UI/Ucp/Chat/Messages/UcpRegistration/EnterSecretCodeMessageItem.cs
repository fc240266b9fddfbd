/*
 * Backs a chat message where the user submits either a one-time secret code or a password to the
 * secret-code challenge controller. The apply command stops code renewal, takes the password or
 * converts the typed code to a SecureString, and passes it to SendSecretCode. Whether the command
 * can run is re-checked whenever SecretCode, Password or the base class's wait-for-new-code state
 * changes. Renewal results come back through a nested callback, which clears the wait flag,
 * records statistics, and then either shows the error with a new countdown or applies the renewed
 * parameters.
 */
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Ucp.Chat.Messages.RestoreAccount;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Mvvm;
using System.Security;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.Extensions;
using NorveVia.UI.Core.Validation;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
	[UiEventStatistics]
	public sealed class EnterSecretCodeMessageItem : SecretCodeTimerBasedMessageItem, IViewModelTechnicalIdModifier
	{
		public EnterSecretCodeMessageItem(
			ISecretCodeChallengeController secretCodeChallenge,
			AuthFactorParamsWithOptionalSecretCode authFactorParams,
			IUcpCommandControllerBase commandController,
			UcpStatisticsSink statisticsSink,
			IOpenUrlService openUrlService,
			ProductUrlProvider productUrlProvider)
			: base(secretCodeChallenge, authFactorParams, commandController, openUrlService, productUrlProvider)
		{
			Guard.ArgumentIsNotNull(secretCodeChallenge, nameof(secretCodeChallenge));
			Guard.ArgumentIsNotNull(commandController, nameof(commandController));
			Guard.ArgumentIsNotNull(statisticsSink, nameof(statisticsSink));
			Guard.ArgumentIsNotNull(openUrlService, nameof(openUrlService));
			Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

			_statisticsSink = statisticsSink;

			// Can-execute rule: for a code, it needs no pending renewal and some non-whitespace
			// text, so "  " leaves Apply disabled; for a password, it needs a SecureString with
			// Length greater than zero.
			_applyCommand = new DelegateCommand(
				() =>
				{
					StopRenewSecretCode();

					var code = ActiveAuthFactor == AuthFactorType.Password
						? Password
						: SecretCode.ToSecureString();

					secretCodeChallenge.SendSecretCode(code);
				},
				() => ActiveAuthFactor != AuthFactorType.Password && !WaitNewSecretCode && SecretCode.IsNotNullOrWhiteSpace() ||
				      ActiveAuthFactor == AuthFactorType.Password && Password?.Length > 0);

			ForgottenPasswordCommand = new NavigateExternalCommand(() =>
            {
				openUrlService.TryOpenUrl(productUrlProvider.UcpForgottenPasswordLink());

				_statisticsSink.PasswordForgot();
            });

		}

		public string SecretCode
		{
			get => _secretCode;
			// SetProperty's callback re-evaluates Apply after each edit, so the button follows the
			// typed text.
			set => SetProperty(ref _secretCode, value, _applyCommand.RaiseCanExecuteChanged);
		}

		public SecureString Password
		{
			get => _password;
			set => SetProperty(ref _password, value, _applyCommand.RaiseCanExecuteChanged);
		}

		public ICommand ApplyCommand => _applyCommand;
		public ICommand ForgottenPasswordCommand { get; }

		/// <summary>
		/// WaitNewSecretCode is part of the can-execute rule, so every wait-state change must
		/// refresh the command.
		/// </summary>
		protected override void OnWaitNewSecretCodeStateChanged()
		{
			_applyCommand.RaiseCanExecuteChanged();
		}

		protected override ISecretCodeRenewalCompleteCallback GetSecretCodeRenewaCompleteCallback()
		{
			return new RenewedSecretCodeCallback(this);
		}

		private sealed class RenewedSecretCodeCallback : ISecretCodeRenewalCompleteCallback
		{
			public RenewedSecretCodeCallback(EnterSecretCodeMessageItem provideSecretCodeMessage)
			{
				_secretCodeMessage = provideSecretCodeMessage;
			}

			/// <summary>
			/// The controller reports seconds as uint, but UpdateSecondsTillRenew takes an int, so
			/// the value is cast before the countdown restarts.
			/// </summary>
			public void OnSecredCodeRenewalError(UcpResultCode error, uint secondsTillRenew)
			{
				_secretCodeMessage.WaitNewSecretCode = false;
				_secretCodeMessage._statisticsSink.SecretCodeRenewalError(error);
				_secretCodeMessage.SetError(error);
				_secretCodeMessage.UpdateSecondsTillRenew((int)secondsTillRenew);
			}

			public void OnSecretCodeRenewed(AuthFactorParamsWithOptionalSecretCode authFactorParamsWithOptinalSecretCode)
			{
				var secretCode = authFactorParamsWithOptinalSecretCode.SecretCodeParams;
				// A successful renewal is expected to carry secret-code parameters before they
				// replace the current ones.
				Guard.Assert(secretCode.HasValue);

				_secretCodeMessage.WaitNewSecretCode = false;
				_secretCodeMessage._statisticsSink.SecretCodeRenewed();
				_secretCodeMessage.UpdateParameters(authFactorParamsWithOptinalSecretCode);
			}

			private readonly EnterSecretCodeMessageItem _secretCodeMessage;
		}

		/// <summary>
		/// With an empty code and an empty password, Apply starts disabled in both modes.
		/// </summary>
		private string _secretCode = string.Empty;
		private SecureString _password = new SecureString();
		private readonly DelegateCommand _applyCommand;
		private readonly UcpStatisticsSink _statisticsSink;
	}
}
