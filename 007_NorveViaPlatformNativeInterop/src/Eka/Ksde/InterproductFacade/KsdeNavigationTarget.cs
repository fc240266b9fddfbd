namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksde.InterproductFacade
	{
		public enum KsdeNavigationTarget: uint
		{
			MainWindow = 0,
			SettingsWindow = 1,
			LicenseWindow = 2
		}
	}
}
