/*
 * Contract for a view model that raises change notifications and shows a captcha. It exposes the
 * image, the status flags and the user's answer, and it accepts new captchas and UCP result
 * errors.
 */
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using Captcha = NorveVia.UI.Core.Ucp.Captcha;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages
{
    public interface ICaptchaSupport : INotifyPropertyChanged
    {
        ImageSource Captcha { get; }
        bool HasCaptcha { get; }
        bool WrongCaptcha { get; }
        string RecognizedCaptcha { get; }
        bool IsWaitingNewCaptcha { get; }
        ICommand RenewCaptchaCommand { get; }

        void UpdateCaptcha(Captcha captcha);
        void SetError(UcpResultCode error, bool isRenewal);
    }
}
