/*
 * Supplies the generator configuration for registration passwords, setting only the allowed
 * special characters.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.UI.UcpRegistration.Services
{
	public static class GeneratedPasswords
	{
		public static PasswordGeneratorConfig RegistartionPassword = new PasswordGeneratorConfig
		{
			SpecialChars = "~!?@#$%^&*_-+()[]{}></\\|\"'.,:;"
		};
	}
}
