using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Licensing.ViewModel
{
    /// <summary>
    /// The autorenewal help dialog that LicenseViewModel raises; it shows fixed text and holds no
    /// state.
    /// </summary>
    public sealed class AutorenewalHelpViewModel : BaseViewModel
    {
    }
}
