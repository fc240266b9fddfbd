/*
 * Backs a text-image captcha prompt in the UI by holding the decoded image, the user's typed
 * answer and the last renewal result as bindable properties. RenewCaptchaCommand clears the
 * current image and answer, then asks the captcha controller for a new captcha with this object as
 * the callback. The command stays disabled until the answer arrives through OnCaptchaRenewed or
 * OnCaptchaRenewalError. Typed answers are reported through TokenReceived.
 */
using System;

using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Drawing;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Eka.Extensions.Optional;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge
{
    [UiEventStatistics]
    public sealed class TextImageCaptchaSource : CaptchaSourceBase, ICaptchaChallengeSource, ITextImageCaptchaRenewalCallback
    {
        /// <summary>
        /// Used when no captcha could be obtained: no image is loaded and the given code becomes
        /// the initial Error.
        /// </summary>
        public TextImageCaptchaSource(ICaptchaController captchaController, UcpResultCode errorCode)
            : this(captchaController, null, errorCode)
        {
        }

        public TextImageCaptchaSource(ICaptchaController captchaController, TextImageCaptcha captcha)
            : this(captchaController, captcha, UcpResultCode.Success)
        {
        }

        private TextImageCaptchaSource(ICaptchaController captchaController, TextImageCaptcha captcha,
            UcpResultCode errorCode)
            : base("TextImageCaptcha")
        {
            Guard.ArgumentIsNotNull(captchaController);

            // The can-execute predicate reads IsWaitingNewCaptcha, whose setter raises
            // RaiseCanExecuteChanged, so the command disables itself between the click and the
            // controller's answer.
            _renewCaptchaCommand = new DelegateCommand(
                () =>
                {
                    IsWaitingNewCaptcha = true;
                    Captcha = null;
                    IsCaptchaLoaded = false;
                    RecognizedCaptcha = string.Empty;

                    // An empty token is announced before the request so listeners drop any answer
                    // typed for the old image.
                    TokenReceived?.Invoke(this, string.Empty);
                    CaptchaRenewRequested?.Invoke(this, EventArgs.Empty);

                    // This object is the renewal callback, so the outcome returns through the
                    // explicit ITextImageCaptchaRenewalCallback methods below.
                    captchaController.RenewTextImageCaptcha(this);
                },
                () => !IsWaitingNewCaptcha);

            // A null captcha and absent or empty Data both end as an empty array, which leaves
            // _hasCaptcha false and no image loaded.
            var captchaData = captcha?.Data.UnwrapOrCreate(Array.Empty<byte>) ?? Array.Empty<byte>();
            _hasCaptcha = captchaData.Length != 0;
            if (_hasCaptcha)
            {
                _captcha = BitmapImageLoader.LoadAndFreeze(captchaData);
            }

            _error = errorCode;
        }

        public event EventHandler? ChallengeLoaded;
        public event EventHandler<string>? TokenReceived;
        public event EventHandler<ErrorDescription>? ErrorCodeChanged;
        public event EventHandler? CaptchaRenewRequested;

        public CaptchaType Type => CaptchaType.textImage;

        public System.Windows.Input.ICommand RenewCaptchaCommand => _renewCaptchaCommand;

        public bool IsWaitingNewCaptcha
        {
            get => _isWaitingNewCaptcha;
            private set => SetProperty(ref _isWaitingNewCaptcha, value, _renewCaptchaCommand.RaiseCanExecuteChanged);
        }

        public bool IsChallengeLoaded => true;

        public bool IsCaptchaLoaded
        {
            get => _hasCaptcha;
            private set => SetProperty(ref _hasCaptcha, value, () => RaisePropertyChanged(nameof(HasError)));
        }

        /// <summary>
        /// For example, an initial failure code gives true, and a renewal failure also gives true
        /// because OnCaptchaRenewalError clears IsCaptchaLoaded; after an error it reads false only
        /// while IsRenewalError and IsCaptchaLoaded are both set.
        /// </summary>
        public bool HasError => Error != UcpResultCode.Success && (!IsRenewalError || !IsCaptchaLoaded);

        public System.Windows.Media.ImageSource? Captcha
        {
            get => _captcha;
            private set => SetProperty(ref _captcha, value);
        }

        public string? RecognizedCaptcha
        {
            get => _recognizedCaptcha;
            set => SetProperty(ref _recognizedCaptcha, value, OnRecognedCaptchaChanged);
        }

        public UcpResultCode Error
        {
            get => _error;
            // The description sent with ErrorCodeChanged is the enum value's name, and HasError is
            // re-notified because it depends on Error.
            private set => SetProperty(ref _error, value, () =>
            {
                ErrorCodeChanged?.Invoke(this, new ErrorDescription()
                {
                    ErrorCode = _error,
                    Description = $"{_error}"
                });
                RaisePropertyChanged(nameof(HasError));
            });
        }

        public bool IsRenewalError
        {
            get => _isRenewalError;
            private set => this.SetProperty(ref _isRenewalError, value, () => { RaisePropertyChanged(nameof(HasError)); });
        }

        void ITextImageCaptchaRenewalCallback.OnCaptchaRenewed(TextImageCaptcha newCaptcha)
        {
            // The bytes are unwrapped on the calling thread, before the state update runs on the
            // UI thread.
            var captchaData = newCaptcha.Data.UnwrapOrCreate(Array.Empty<byte>);

            // Error and the waiting flag are reset even when the renewed captcha has no bytes;
            // then Captcha stays null and IsCaptchaLoaded stays false, but the command is usable
            // again.
            Executers.InUiSync(() =>
            {
                Error = UcpResultCode.Success;
                IsRenewalError = false;
                IsWaitingNewCaptcha = false;

                if (captchaData is {Length: > 0})
                {
                    Captcha = BitmapImageLoader.LoadAndFreeze(captchaData);
                    IsCaptchaLoaded = true;
                }
            });
        }

        void ITextImageCaptchaRenewalCallback.OnCaptchaRenewalError(UcpResultCode error)
        {
            // Clearing IsCaptchaLoaded makes HasError report the failure, and clearing the waiting
            // flag re-enables the renew command.
            Executers.InUiAsync(() =>
            {
                Error = error;
                IsRenewalError = true;
                IsCaptchaLoaded = false;
                IsWaitingNewCaptcha = false;
            });
        }

        private void OnRecognedCaptchaChanged()
        {
            var currentCaptcha = _recognizedCaptcha;
            // Answers of two characters or fewer are reported as an empty token; for example "ab"
            // sends an empty token, "abc" sends a token.
            if (currentCaptcha is {Length: >2})
            {
                TokenReceived?.Invoke(this, currentCaptcha);
            }
            else
            {
                TokenReceived?.Invoke(this, string.Empty);
            }
        }

        private readonly DelegateCommand _renewCaptchaCommand;
        private bool _isRenewalError;
        private UcpResultCode _error;
        private bool _hasCaptcha;
        private System.Windows.Media.ImageSource? _captcha;
        private string? _recognizedCaptcha;
        private bool _isWaitingNewCaptcha;
    }
}
