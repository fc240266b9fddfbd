/*
 * Notification interface that is called with a settings-changes value; its bool reply crosses the
 * native boundary as a single byte rather than the default four.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.Stat.Vpn
	{
		[InterfaceAttribute(Id = 3073025706u)]
		public interface ISettingsChanges: IUnknownInterface, IDisposable
		{
			[return:MarshalAs(UnmanagedType.U1)]
			bool OnSettingsChanges(NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn.SettingsChanges changes);
		}
	}
}
