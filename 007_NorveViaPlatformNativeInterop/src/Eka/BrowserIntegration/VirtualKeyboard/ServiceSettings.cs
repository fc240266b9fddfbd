/*
 * Wraps the native virtual keyboard ServiceSettings record. SecureKeyboardSettings exposes its
 * first field as an optional ProtectionSettings value. Equals compares two wrappers member by
 * member through SecureKeyboardSettings and then VirtualKeyboardSettings.
 */
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1674671275u)]
	public partial class ServiceSettings 
		: NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
	{
		internal unsafe ServiceSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1674671275u) { }
		internal unsafe ServiceSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer) : base(owner, pointer, 1674671275u) { }
		protected unsafe ServiceSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id) { }
		protected ServiceSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }
		unsafe internal browser_integration.virtual_keyboard.ServiceSettings * AsNativePointer()
		{
			unsafe { return (browser_integration.virtual_keyboard.ServiceSettings *)GetNativeValue(); }
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.ProtectionSettingsEnabledValue SecureKeyboardSettings
		{
			get
			{
				var returnValue = (browser_integration.virtual_keyboard.ServiceSettings *)GetNativeValue();
				// The cast places the optional protection settings at the very start of the
				// record. The returned wrapper is given m_holder, so it stays tied to the same
				// holder as this object.
				var returnValue2 = new NorveVia.Platform.NativeInterop.Eka.ProtectionSettingsEnabledValue(m_holder, (NativeLayouts.OptionalProtectionSettings *)returnValue);
				// Keeps this wrapper reachable until the raw pointer from GetNativeValue has been
				// used, so the collector cannot reclaim it in the middle of the read.
				GC.KeepAlive(this);
				return returnValue2;
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.ServiceSettings;
			if (other == null)
				return false;
			bool returnValue;
			// SecureKeyboardSettings is compared by its Enabled flag and then its inner value. If
			// it differs, VirtualKeyboardSettings is never read.
			if (System.Object.Equals(SecureKeyboardSettings, other.SecureKeyboardSettings) && System.Object.Equals(VirtualKeyboardSettings, other.VirtualKeyboardSettings))
				returnValue = true;
			else
				returnValue = false;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}
	}
}
