namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksde.InterproductFacade
	{
		public enum KisNavigationTarget: uint
		{
			SettingsWindow = 0,
			AntiTrackingWindow = 1,
			AntiBannerWindow = 2
		}
		public enum FacadeEvents: uint
		{
			OnUcpConnected = 0,
			OnResetNotifications = 1,
			OnLicenseChanged = 2,
			OnUserImportantActivityUpdate = 3,
			OnDndModeSettingsChanged = 4
		}
	}
}
