/*
 * Wraps one native URL mask entry. UrlMask reads and writes a character buffer at the start of the
 * record. Equals treats two entries as equal when the mask text, ApplyToWholeDomain and
 * CreationDate all match.
 */
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3537929156)]
	public partial class UrlMasksListItem 
		: NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
	{
		internal unsafe UrlMasksListItem(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3537929156u) { }
		internal unsafe UrlMasksListItem(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer) : base(owner, pointer, 3537929156u) { }
		protected unsafe UrlMasksListItem(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id) { }
		protected UrlMasksListItem(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }
		unsafe internal browser_integration.virtual_keyboard.UrlMasksListItem * AsNativePointer()
		{
			unsafe { return (browser_integration.virtual_keyboard.UrlMasksListItem *)GetNativeValue(); }
		}
		public unsafe string UrlMask
		{
			get
			{
				// Characters from Module1.ReadNativeChars are copied into a new managed string on
				// every read. A string already returned does not change when the record is written
				// later.
				var returnValue = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer *)(GetNativeValue())));
				GC.KeepAlive(this);
				return returnValue;
			}
			set
			{
				// The value is passed to Module1.WriteNativeChars together with the buffer at the
				// record start, the same place the getter reads from.
				Module1.WriteNativeChars((NativeLayouts.types.NativeCharBuffer *)(GetNativeValue()), value);
				GC.KeepAlive(this);
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlMasksListItem;
			if (other == null)
				return false;
			bool returnValue;
			// String == compares characters ordinally, so masks that differ only in letter case
			// are unequal. The date is compared only when the mask and the domain flag match.
			if ((UrlMask == other.UrlMask) && (ApplyToWholeDomain == other.ApplyToWholeDomain) && (CreationDate == other.CreationDate))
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
