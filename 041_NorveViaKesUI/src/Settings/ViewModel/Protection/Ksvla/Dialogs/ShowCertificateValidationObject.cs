/*
 * Backs a confirmation dialog that holds a certificate as raw bytes. Its OpenCertificate command
 * writes those bytes to a new, randomly named .crt file in the temp folder and hands that path to
 * the Windows shell to open.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using NorveVia.UI.Common.Processes;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.Dialogs
{
    public class ShowCertificateValidationObject : ConfirmationObject
    {
        public List<byte> Certificate { get; set; }

        public ICommand OpenCertificate { get; set; }

        public ShowCertificateValidationObject()
        {
            OpenCertificate = new DelegateCommand(() =>
            {
                var tmpFilepath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".crt");
                // Certificate must be set before the command runs.
                File.WriteAllBytes(tmpFilepath, Certificate.ToArray());
                WindowsShell.Open(new ProcessStarter(), tmpFilepath);
            });
        }
    }
}
