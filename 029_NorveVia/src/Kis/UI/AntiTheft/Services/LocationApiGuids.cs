using System;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
	/// <summary>
	/// The Windows Location API's class and report ids (the Windows 8 location provider).
	/// </summary>
	internal static class LocationApiGuids
	{
		public static readonly Guid CLSID_Location = new Guid("E5B8E079-EE6D-4E33-A438-C87F2E959254");

		public static readonly Guid IID_ILatLongReport = typeof(ILatLongReport).GUID;
	}
}
