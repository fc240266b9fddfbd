/*
 * View-model state for a text image captcha challenge: it holds the captcha image, the user's
 * typed answer and the last error, and raises events for parent code. It is created either with an
 * initial captcha or with an error code. The renew command clears the image and answer, raises an
 * empty TokenReceived and CaptchaRenewRequested, and asks the captcha controller to renew with
 * itself as the callback. The controller's results arrive in OnCaptchaRenewed or
 * OnCaptchaRenewalError, which update properties through the UI executor. HasError and the
 * command's can-execute state are re-raised whenever the properties they depend on change.
 */
using System;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Drawing;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge
{
    [UiEventStatistics]
    public sealed class TextImageCaptchaSource : CaptchaSourceBase, ICaptchaChallengeSource, ITextImageCaptchaRenewalCallback
    {
        /// <summary>
        /// Tells a renewal failure apart from an error supplied at construction; HasError depends
        /// on it.
        /// </summary>
        private bool _isRenewalError;

        private NorveVia.Platform.NativeInterop.Eka.Ucp.UcpResultCode _error;

        private bool _hasCaptcha;
        private System.Windows.Media.ImageSource _captcha;

        private string _recognizedCaptcha;

        /// <summary>
        /// While true, the renew command cannot execute, so only one renewal is pending at a time.
        /// </summary>
        private bool _isWaitingNewCaptcha;

        private readonly DelegateCommand _renewCaptchaCommand;

        public TextImageCaptchaSource(ICaptchaController captchaController,
                                      NorveVia.Platform.NativeInterop.Eka.Ucp.UcpResultCode errorCode)
            : this(captchaController,
                   null,
                   errorCode)
        {
        }

        public TextImageCaptchaSource(ICaptchaController captchaController,
                                      TextImageCaptcha captcha)
            : this(captchaController,
                   captcha,
                   default)
        {
        }

        /// <summary>
        /// The public constructors set only one meaningful input each: the error one passes a null
        /// captcha, and the captcha one passes the default error.
        /// </summary>
        private TextImageCaptchaSource(ICaptchaController captchaController,
                                       TextImageCaptcha captcha,
                                       NorveVia.Platform.NativeInterop.Eka.Ucp.UcpResultCode errorCode)
            : base("TextImageCaptcha")
        {
            Guard.ArgumentIsNotNull(captchaController);

            _renewCaptchaCommand = new DelegateCommand(
                                                       () =>
                                                       {
                                                           // Set first, so the command is disabled before the
                                                           // controller is called and a second click cannot
                                                           // start another renewal.
                                                           IsWaitingNewCaptcha = true;
                                                           Captcha = null;
                                                           IsCaptchaLoaded = false;
                                                           // The explicit empty TokenReceived that follows does
                                                           // not depend on whether this assignment counted as a
                                                           // change.
                                                           RecognizedCaptcha = string.Empty;

                                                           TokenReceived?.Invoke(this, string.Empty);
                                                           CaptchaRenewRequested?.Invoke(this, EventArgs.Empty);

                                                           // Completion comes back later through this object's
                                                           // ITextImageCaptchaRenewalCallback methods.
                                                           captchaController.RenewTextImageCaptcha(this);
                                                       },
                                                       () => !IsWaitingNewCaptcha);

            // A null captcha, absent data or zero-length data all give an empty array, which
            // leaves _hasCaptcha false and _captcha null.
            byte[] captchaData = captcha?.Data.UnwrapOrCreate(Array.Empty<byte>) ?? Array.Empty<byte>();
            _hasCaptcha = captchaData.Length != 0;
            
            if (_hasCaptcha)
            {
                _captcha = BitmapImageLoader.LoadAndFreeze(captchaData);
            }

            // Fields are assigned directly, so no change notification or ErrorCodeChanged event
            // fires for the constructor's error code.
            _error = errorCode;
        }

        public event EventHandler? ChallengeLoaded;

        public event EventHandler<string> TokenReceived;

        public event EventHandler<ErrorDescription> ErrorCodeChanged;

        public event EventHandler CaptchaRenewRequested;

        public CaptchaType Type => CaptchaType.textImage;

        public System.Windows.Input.ICommand RenewCaptchaCommand => _renewCaptchaCommand;

        public bool IsWaitingNewCaptcha
        {
            get => _isWaitingNewCaptcha;

            private set => SetProperty(ref _isWaitingNewCaptcha, value, _renewCaptchaCommand.RaiseCanExecuteChanged);
        }

        /// <summary>
        /// Always true, even when no image was loaded.
        /// </summary>
        public bool IsChallengeLoaded => true;

        public bool IsCaptchaLoaded
        {
            get => _hasCaptcha;
            private set => SetProperty(ref _hasCaptcha, value, () => RaisePropertyChanged(nameof(HasError)));
        }

        /// <summary>
        /// True when Error is non-default and either the error was not a renewal error or no image
        /// is loaded. For example, an error set at construction gives true, and a renewal error
        /// with no image also gives true.
        /// </summary>
        public bool HasError => Error != default(NorveVia.Platform.NativeInterop.Eka.Ucp.UcpResultCode) && (!IsRenewalError || !IsCaptchaLoaded);

        public System.Windows.Media.ImageSource Captcha
        {
            get => _captcha;
            private set => SetProperty(ref _captcha, value);
        }

        public string RecognizedCaptcha
        {
            get => _recognizedCaptcha;
            set => SetProperty(ref _recognizedCaptcha, value, OnRecognedCaptchaChanged);
        }

        public NorveVia.Platform.NativeInterop.Eka.Ucp.UcpResultCode Error
        {
            get => _error;
            private set => SetProperty(
                                       ref _error,
                                       value,
                                       () =>
                                       {
                                           // Listeners receive the new code, with its enum text as
                                           // the description.
                                           ErrorCodeChanged?.Invoke(
                                                                    this,
                                                                    new ErrorDescription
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
            private set => SetProperty(ref _isRenewalError, value,
                                       () =>
                                       {
                                           RaisePropertyChanged(nameof(HasError));
                                       });
        }

        void ITextImageCaptchaRenewalCallback.OnCaptchaRenewed(TextImageCaptcha newCaptcha)
        {
            // The data is read before moving to the UI thread; absent data becomes an empty array.
            byte[] captchaData = newCaptcha.Data.UnwrapOrCreate(Array.Empty<byte>);

            Executers.InUiSync(() =>
            {
                // A successful renewal clears any earlier error and ends the wait, which enables
                // the renew command again.
                Error = default;
                IsRenewalError = false;
                IsWaitingNewCaptcha = false;

                // With empty data, Captcha stays null (the renew command cleared it) and
                // IsCaptchaLoaded stays false.
                if (captchaData is not null && captchaData.Length > 0)
                {
                    Captcha = BitmapImageLoader.LoadAndFreeze(captchaData);
                    IsCaptchaLoaded = true;
                }
            });
        }

        void ITextImageCaptchaRenewalCallback.OnCaptchaRenewalError(NorveVia.Platform.NativeInterop.Eka.Ucp.UcpResultCode error)
        {
            Executers.InUiAsync(() =>
            {
                Error = error;
                IsRenewalError = true;
                // Clearing the loaded flag means HasError becomes true for any non-default error.
                IsCaptchaLoaded = false;
                IsWaitingNewCaptcha = false;
            });
        }

        private void OnRecognedCaptchaChanged()
        {
            // Answers of two characters or fewer, and a cleared field, raise an empty token.
            if (_recognizedCaptcha is { Length: > 2 })
            {
                TokenReceived?.Invoke(this, _recognizedCaptcha);
            }
            else
            {
                TokenReceived?.Invoke(this, string.Empty);
            }
        }
    }
}
