/*
 * Offers one command that resumes protection through the facade given to the constructor; the
 * lambda captures the facade rather than a field holding it.
 */
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel
{
    public sealed class ProtectionDisabledViewModel : BaseViewModel
    {
        public ProtectionDisabledViewModel(IProtectionPauseFacade protectionPauseFacade)
        {
            Guard.ArgumentIsNotNull(protectionPauseFacade, nameof(protectionPauseFacade));

            EnableProtectionCommand = new DelegateCommand(() => protectionPauseFacade.ResumeProtection());
        }

        public ICommand EnableProtectionCommand { get; }
    }
}
