/*
 * Backs the page where the user enters a one-time secret code. Wizard callbacks supply the masked
 * phone, code length and renewal countdown, reset the error flags, and keep a reference to the
 * caller's UcpLoginData, into which the typed code is written directly. Continue sends that same
 * login data through the command controller. Renew asks the controller for a new code and blocks
 * both commands via IsRenewing until a renewed or renewal-error callback arrives. A one-second UI
 * timer counts SecondsTillRenew down and stops once renewal becomes possible, and CanSend and
 * CanRenew are re-raised on each relevant change so the bound commands re-evaluate.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UiKit.Controls;
using SecretCodeParams = NorveVia.UI.Core.Shared.Ucp.SecretCodeParams;
using AuthFactorParams = NorveVia.UI.Core.Shared.Ucp.AuthFactorParams;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.Login
{
    public sealed class UcpLoginSecretCodeViewModel : UcpLoginWizardViewModelBase
    {
        private readonly ILoginCommandController _commandController;

        /// <summary>
        /// One mask slot that accepts any single character and shows '_' while empty; the mask
        /// repeats it once per code position.
        /// </summary>
        private readonly TextInputMaskRegexItem _anyChar = new TextInputMaskRegexItem(new Regex("."), placeholder: '_');

        /// <summary>
        /// Replaced by each callback that carries login data. ContinueCommand reads this field when
        /// it runs, so it sends the latest instance, including the typed SecretCode.
        /// </summary>
        private UcpLoginData _loginData = new UcpLoginData();

        private string _maskedPhone;
        private UcpResultCode _errorCode;
        private bool _isRenewalError;
        private bool _isNetworkError;
        private bool _isRenewing;

        private int _secondsTillRenew;
        private TextInputMaskPlaceholder _secretCodeMask;
        private readonly ITimer _timer;

        public UcpLoginSecretCodeViewModel(ILoginCommandController commandController,
                                           ProductUrlProvider urlProvider)
        {
            Guard.ArgumentIsNotNull(commandController, nameof(commandController));
            Guard.ArgumentIsNotNull(urlProvider, nameof(urlProvider));

            _commandController = commandController;

            RenewSecretCodeCommand = new DelegateCommand(RenewSecretCode, () => CanRenew);
            ShowHelpCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.SecretCodeHelpLink));
            ContinueCommand = new DelegateCommand(() => commandController.SendSecretCode(_loginData),
                                                  () => CanSend);

            // Ticks once per second on the UI thread to drive the countdown; the callbacks below
            // start it and OnUpdateCounter stops it.
            _timer = TimerFactory.CreateOnUi(OnUpdateCounter, TimeSpan.FromSeconds(1));
        }

        public ICommand ShowHelpCommand { get; }
        public DelegateCommand ContinueCommand { get; }
        public DelegateCommand RenewSecretCodeCommand { get; }

        public bool CanRenew => SecondsTillRenew <= 0 && !IsRenewing;
        public bool CanSend => SecretCode.IsNotNullOrWhiteSpace() && !IsRenewing;

        public string MaskedPhone
        {
            get => _maskedPhone;
            set
            {
                _maskedPhone = value;
                RaisePropertyChanged(nameof(MaskedPhone));
            }
        }

        public string SecretCode
        {
            get => _loginData.SecretCode;
            set
            {
                // Writes into the shared login data, so the value travels with it to
                // SendSecretCode.
                _loginData.SecretCode = value;
                RaisePropertyChanged(nameof(SecretCode));
                RaisePropertyChanged(nameof(CanSend));
                ContinueCommand.RaiseCanExecuteChanged();
            }
        }

        public TextInputMaskPlaceholder SecretCodeMask
        {
            get => _secretCodeMask;
            set
            {
                _secretCodeMask = value;
                RaisePropertyChanged(nameof(SecretCodeMask));
            }
        }

        public UcpResultCode ErrorCode
        {
            get => _errorCode;
            set
            {
                _errorCode = value;
                RaisePropertyChanged(nameof(ErrorCode));
            }
        }

        public bool IsRenewalError
        {
            get => _isRenewalError;
            set
            {
                _isRenewalError = value;
                RaisePropertyChanged(nameof(IsRenewalError));
            }
        }

        public bool IsNetworkError
        {
            get => _isNetworkError;
            set
            {
                _isNetworkError = value;
                RaisePropertyChanged(nameof(IsNetworkError));
            }
        }

        public bool IsRenewing
        {
            get => _isRenewing;
            set
            {
                _isRenewing = value;

                RaisePropertyChanged(nameof(IsRenewing));
                RaisePropertyChanged(nameof(CanRenew));
                RaisePropertyChanged(nameof(CanSend));
                ContinueCommand.RaiseCanExecuteChanged();
                RenewSecretCodeCommand.RaiseCanExecuteChanged();
            }
        }

        public TimeSpan TimeTillRenew => TimeSpan.FromSeconds(SecondsTillRenew);

        private int SecondsTillRenew
        {
            get => _secondsTillRenew;
            set
            {
                // Clamps values above one hour to 3599 seconds and negative values to 0. For
                // example, 5000 becomes 3599, so the countdown stays within 0..3599.
                if (value > TimeSpan.FromHours(1).TotalSeconds)
                {
                    Tracer.TraceWarning($"SecretCode got unexpected seconds till renew {value}");
                    value = (int)TimeSpan.FromHours(1).TotalSeconds - 1; // < 1 hour.
                }

                if (value < 0)
                {
                    value = 0;
                }

                // Do not switch positive value to 0 to avoid flickering.
                _secondsTillRenew = value;
                RaisePropertyChanged(nameof(SecondsTillRenew));
                RaisePropertyChanged(nameof(TimeTillRenew));
                RaisePropertyChanged(nameof(CanRenew));

                RenewSecretCodeCommand.RaiseCanExecuteChanged();
            }
        }

        public override void OnSecretCodeRequired(UcpLoginData loginData, SecretCodeParams secretCode)
        {
            base.OnSecretCodeRequired(loginData, secretCode);

            Guard.ArgumentIsNotNull(loginData, nameof(loginData));
            _loginData = loginData;
            MaskedPhone = secretCode.MaskedPhoneNumber;
            IsRenewalError = false;
            IsNetworkError = false;
            ErrorCode = 0;
            SecretCode = string.Empty;
            // Builds one any-character slot per expected position; a code length of 6 yields six
            // '_' placeholders.
            SecretCodeMask = new TextInputMaskPlaceholder(Enumerable.Repeat(_anyChar, (int)secretCode.SecretCodeLength));
            // The countdown is set before the timer starts, so the first tick decrements the
            // server-supplied value.
            SecondsTillRenew = secretCode.SecondsTillRenew;
         _timer.Start();
        }

        public override void OnSecretCodeRequired2(UcpLoginData loginData, AuthFactorParams authFactor)
        {
            // Forwards the secret-code part of the auth-factor parameters to the same handling as
            // OnSecretCodeRequired, including its base call.
            OnSecretCodeRequired(loginData, authFactor.SecretCodeParams);
        }

        public override void OnWrongSecretCode(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode resultCode)
        {
            base.OnWrongSecretCode(loginData, secretCode, resultCode);

            Guard.ArgumentIsNotNull(loginData, nameof(loginData));
            _loginData = loginData;
            IsRenewalError = false;
            IsNetworkError = false;
            // Unlike the network and renewal error paths, a wrong code leaves the typed text in
            // place and only shows the result code.
            ErrorCode = resultCode;
        }

        public override void OnSecretCodeError(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode errorCode)
        {
            base.OnSecretCodeError(loginData, secretCode, errorCode);

            Guard.ArgumentIsNotNull(loginData, nameof(loginData));
            _loginData = loginData;
            IsRenewalError = false;
            IsNetworkError = true;
            ErrorCode = errorCode;
            SecretCode = string.Empty;
        }

        public override void OnSecretCodeRenewalError(UcpResultCode errorCode)
        {
            base.OnSecretCodeRenewalError(errorCode);
            IsRenewalError = true;
            IsNetworkError = false;
            // Clearing IsRenewing re-enables Continue and, once the countdown allows it, Renew.
            IsRenewing = false;
            ErrorCode = errorCode;
            SecretCode = string.Empty;
        }

        public override void OnSecretCodeRenewed(SecretCodeParams secretCode)
        {
            base.OnSecretCodeRenewed(secretCode);
            IsRenewalError = false;
            IsNetworkError = false;
            IsRenewing = false;
            ErrorCode = 0;
            SecretCode = string.Empty;
            // Converts the absolute UTC renew time into remaining seconds. For example, a renew
            // time 45.7 s from now gives 45 after truncation, and a time already past gives a
            // negative value that the setter turns into 0.
            SecondsTillRenew = (int)secretCode.SecretCodeRenewTime.Subtract(DateTime.Now.ToUniversalTime()).TotalSeconds;
            _timer.Start(true);
        }

        private void OnUpdateCounter()
        {
            // Decrements through the clamping setter, which also refreshes TimeTillRenew and the
            // renew command.
            SecondsTillRenew--;
            // Stops at zero unless a renewal is pending. While IsRenewing stays true, the timer
            // keeps ticking and the count is held at 0 by the setter.
            if (CanRenew)
            {
                _timer.Stop();
            }
        }

        private void RenewSecretCode()
        {
            // Set before the controller call so both commands are disabled immediately, blocking a
            // second request until a result callback arrives.
            IsRenewing = true;
            _commandController.RenewSecretCode();
        }
    }
}
