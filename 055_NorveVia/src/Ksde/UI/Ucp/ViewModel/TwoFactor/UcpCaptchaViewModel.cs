/*
 * Backs a captcha step of the UCP wizard. The entered text is stored in
 * AccountData.RecognizedCaptcha. The image and error state are reset whenever the wizard reports a
 * required captcha, a captcha error or a failed renewal. RenewCaptchaCommand sets IsRenewing and
 * asks the controller for a new image, and only SetNewCaptcha clears that flag, called from
 * OnCaptchaRequired and OnCaptchaRenewalError.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Visuals.Drawing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Captcha = NorveVia.UI.Core.Ucp.Captcha;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor
{
    public sealed class UcpCaptchaViewModel<TAccountData> : UcpWizardViewModelBase<TAccountData> where TAccountData : UcpAccountData, new()
    {

        private readonly ICaptchaCommandController _commandController;
        private UcpResultCode _errorCode;
        private bool _isRenewing;
        private bool _isRenewalError;
        private ImageSource _captcha;

        public UcpCaptchaViewModel(ICaptchaCommandController commandController)
        {
            Guard.ArgumentIsNotNull(commandController);

            _commandController = commandController;
            // A default instance lets EnteredCaptcha be read and bound before the first
            // OnCaptchaRequired; the new() constraint makes this possible.
            AccountData = new();
            RenewCaptchaCommand = new DelegateCommand(RenewCaptcha, () => CanRenew);
        }
        public ICommand RenewCaptchaCommand { get; }

        public TAccountData AccountData { get; private set; }

        public bool CanRenew => !IsRenewing;

        /// <summary>
        /// This is false while renewing even if text is present, so an answer typed for the old
        /// image does not count as entered.
        /// </summary>
        public bool IsCaptchaEntered => !IsRenewing && !string.IsNullOrWhiteSpace(EnteredCaptcha);

        public string EnteredCaptcha
        {
            get => AccountData.RecognizedCaptcha;
            set
            {
                AccountData.RecognizedCaptcha = value;
                RaisePropertyChanged(nameof(EnteredCaptcha));
                // IsCaptchaEntered depends on this text, so its change is raised too.
                RaisePropertyChanged(nameof(IsCaptchaEntered));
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

        public bool IsRenewing
        {
            get => _isRenewing;
            set
            {
                _isRenewing = value;
                RaisePropertyChanged(nameof(IsRenewing));
                // IsCaptchaEntered is raised here as well because it depends on IsRenewing.
                RaisePropertyChanged(nameof(IsCaptchaEntered));
            }
        }

        public ImageSource Captcha
        {
            get => _captcha;
            private set
            {
                // No change notification is raised when the same image instance is set again.
                if (Equals(value, _captcha)) return;

                _captcha = value;
                RaisePropertyChanged(nameof(Captcha));
            }
        }

        public override void OnCaptchaRequired(TAccountData accountData, Captcha captcha, UcpResultCode resultCode)
        {
            base.OnCaptchaRequired(accountData, captcha, resultCode);

            Guard.ArgumentIsNotNull(accountData);

            AccountData = accountData;
            EnteredCaptcha = string.Empty;
            IsRenewalError = false;
            // The error code is set before the image check, and is overwritten with
            // CaptchaRenewalFailed below when no captcha data came back.
            ErrorCode = resultCode;

            // With data, the bytes become the new image. Without data, the step shows a renewal
            // error and clears the image. Either way SetNewCaptcha ends the renewing state.
            captcha.Data.Do(SetNewCaptcha).Otherwise(() =>
            {
                IsRenewalError = true;
                ErrorCode = UcpResultCode.CaptchaRenewalFailed;
                SetNewCaptcha(null);
            });
        }

        public override void OnCaptchaRenewalError(UcpResultCode resultCode)
        {
            base.OnCaptchaRenewalError(resultCode);

            IsRenewalError = true;
            ErrorCode = resultCode;
            EnteredCaptcha = string.Empty;
            SetNewCaptcha(null);
        }

        public override void OnCaptchaError(TAccountData accountData, UcpResultCode resultCode)
        {
            base.OnCaptchaError(accountData, resultCode);

            Guard.ArgumentIsNotNull(accountData);

            // Unlike the other two handlers, this one keeps the current image and the renewing
            // flag and resets only the entry and error state.
            AccountData = accountData;
            EnteredCaptcha = string.Empty;
            IsRenewalError = false;
            ErrorCode = resultCode;
        }

        public override string ToString() => $"{nameof(UcpCaptchaViewModel<TAccountData>)}<{AccountData}>";

        private void SetNewCaptcha(IList<byte> captcha)
        {
            // A null list passes null to the loader; ToArray copies the bytes into an array for
            // it.
            Captcha = BitmapImageLoader.LoadAndFreeze(captcha?.ToArray());
            IsRenewing = false;
        }

        private void RenewCaptcha()
        {
            // The flag is set before the request, so CanRenew and IsCaptchaEntered stay false
            // until a new image or a renewal error arrives.
            IsRenewing = true;
            _commandController.RenewCaptcha();
        }
    }
}
