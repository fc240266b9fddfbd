using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Licensing.ViewModel
{
    /// <summary>
    /// The licence details dialog that LicenseViewModel raises; the licence page hands it its
    /// autorenewal help command, so the dialog opens the same help.
    /// </summary>
    public sealed class LicenseDetailsViewModel : BaseViewModel
    {
        public ICommand ShowAutorenewalHelpCommand { get; set; }
    }
}
