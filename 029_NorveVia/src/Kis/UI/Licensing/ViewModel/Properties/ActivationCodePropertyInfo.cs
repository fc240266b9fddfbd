/*
 * Wraps the activation code as a license property with no value of its own, and adds a command
 * that starts activation code recovery. The command's conditions read the recovery service and the
 * UCP connection status each time they are evaluated, so they follow the current state rather than
 * the state at construction.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using UcpLicensingServices = NorveVia.Kis.UI.Licensing.Services;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
	public sealed class ActivationCodePropertyInfo : BaseLicensePropertyInfo
	{
		public ActivationCodePropertyInfo(
			UcpLicensingServices.RecoverActivationCodeService recoverActivationCodeService,
			UcpService ucpService) :
			base(LicenseProperty.ActivationCode, null)
		{
			Guard.EnsureArgumentIsNotNull(ucpService);

			// The command gets three delegates: one runs recovery with the "LicenseManager"
			// argument, one checks whether recovery is possible, and one checks whether the UCP
			// connection status reports registered.
			RecoverActivationCodeCommand = new NavigateCommand(
				() => recoverActivationCodeService.RecoverActivationCode("LicenseManager"),
				() => recoverActivationCodeService.CouldRecoverActivationCode,
				() => ucpService.UcpConnectionStatus.IsRegistered());
		}

		public ICommand RecoverActivationCodeCommand { get; }
	}
}
