/*
 * Base view model for a chat message that shows a captcha and reports UCP errors. It stores a UCP
 * result code and a renewal flag, and three derived flags tell the view which error state to show.
 * Each setter raises change notifications for the flags that depend on it, and SetError updates
 * both values on the UI thread.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using System.Windows.Threading;
using NorveVia.UI.Core.Ucp.Services;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    public abstract class CaptchaMessageItem : UcpBaseMessageItem
    {
        private UcpResultCode _error;
        private bool _isRenewalError;

        protected CaptchaMessageItem()
        {
        }

        public abstract bool HasCaptcha { get; }

        public bool WrongCaptcha => Error == UcpResultCode.WrongCaptchaResponse;
        /// <summary>
        /// A renewal or wrong-captcha error counts as a general error only when no captcha is
        /// shown. For example, Error = WrongCaptchaResponse with HasCaptcha true gives false, and
        /// with HasCaptcha false gives true. Success always gives false.
        /// </summary>
        public bool HasError => Error != UcpResultCode.Success && (!(IsRenewalError || WrongCaptcha) || !HasCaptcha);
        /// <summary>
        /// True only when a renewal failure happens while the item has no captcha to show.
        /// </summary>
        public bool IsNoCaptchaError => Error != UcpResultCode.Success && IsRenewalError && !HasCaptcha;

        public UcpResultCode Error
        {
            get => _error;
            protected set
            {
                _error = value;
                RaisePropertyChanged(nameof(Error));
                RaisePropertyChanged(nameof(WrongCaptcha));
                RaisePropertyChanged(nameof(HasError));
                RaisePropertyChanged(nameof(IsNoCaptchaError));
            }
        }

        public bool IsRenewalError
        {
            get => _isRenewalError;
            protected set
            {
                _isRenewalError = value;
                RaisePropertyChanged(nameof(HasError));
                RaisePropertyChanged(nameof(IsNoCaptchaError));
                RaisePropertyChanged(nameof(IsRenewalError));
            }
        }

        public virtual void SetError(UcpResultCode error, bool isRenewal)
        {
            // Both values are written inside one UI-thread call at Normal priority. Each setter
            // fires while the other value is still old, so the extra notifications after both
            // writes let bindings re-read the combined flags once both values are final.
            Executers.InUiSync(() =>
            {
                Error = error;
                IsRenewalError = isRenewal;

                RaisePropertyChanged(nameof(HasError));
                RaisePropertyChanged(nameof(IsNoCaptchaError));
            }, DispatcherPriority.Normal);
        }
    }
}
