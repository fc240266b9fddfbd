/*
 * View model for the root-certificate dialog. It holds the certificate details for display and two
 * commands that report the user's choice for the page that raised it.
 */
using System.Windows.Input;
using NorveVia.Setup.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Setup.UI.Shell.MainWindow.ViewModel
{
    public sealed class NeedInstallRootCertConfirmationViewModel : InteractionObject
    {
        public CertificateInformation CertInfo { get; }

        public ICommand Close { get; }
        public ICommand Next { get; }

        public NeedInstallRootCertConfirmationViewModel(IActionCallback callback, string pageId, CertificateInformation certInfo)
        {
            // Only the certificate info is checked. The callback and page id are captured as given
            // and used only when a command runs.
            Guard.ArgumentIsNotNull(certInfo, null, nameof(certInfo));

            CertInfo = certInfo;

            Close = new DelegateCommand(() => callback.SubmitAction(pageId, "Close"));
            // Close and Next differ only in the action string sent with the same page id.
            Next = new DelegateCommand(() => callback.SubmitAction(pageId, "Next"));
        }
    }
}
