/*
 * Wraps a native virtual keyboard ProtectionSettings record for managed code. The constructors
 * bind it to a struct holder, and the properties reach the record through GetNativeValue. Equals
 * compares two wrappers by content, not by reference. UrlCategories returns a new optional-value
 * wrapper over the start of the record on every read.
 */
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2574732325u)]
	public partial class ProtectionSettings 
		: NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// The id passed to the base matches the NativeStructInfo attribute id, so the two must
		/// change together. The protected forms let a subclass supply its own id.
		/// </summary>
		internal unsafe ProtectionSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2574732325u) { }
		internal unsafe ProtectionSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer) : base(owner, pointer, 2574732325u) { }
		protected unsafe ProtectionSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id) { }
		protected ProtectionSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }
		unsafe internal browser_integration.virtual_keyboard.ProtectionSettings * AsNativePointer()
		{
			unsafe { return (browser_integration.virtual_keyboard.ProtectionSettings *)GetNativeValue(); }
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.UrlCategoriesEnabledValue UrlCategories
		{
			get
			{
				var returnValue = (browser_integration.virtual_keyboard.ProtectionSettings *)GetNativeValue();
				// The record start is reinterpreted as OptionalUrlCategories, so this field sits
				// at offset zero. A new wrapper is built on each read, so two reads never return
				// the same reference.
				var returnValue2 = new NorveVia.Platform.NativeInterop.Eka.UrlCategoriesEnabledValue(m_holder, (NativeLayouts.OptionalUrlCategories *)returnValue);
				GC.KeepAlive(this);
				return returnValue2;
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.ProtectionSettings;
			if (other == null)
				return false;
			bool returnValue;
			// System.Object.Equals returns true for the same reference, false if either side is
			// null, and otherwise calls the first object's Equals. Nested wrappers therefore
			// compare by content, and && stops at the first member that differs.
			if (System.Object.Equals(UrlCategories, other.UrlCategories) && System.Object.Equals(UserList, other.UserList) && (ProtectPasswordFields == other.ProtectPasswordFields) && System.Object.Equals(Exclusions, other.Exclusions))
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
