/*
 * Wraps a native entry that pairs a UrlMasksListItem with an enabled flag. Value returns a
 * UrlMasksListItem wrapper over the start of this record. On set, Value hands this record and the
 * source item's record to Module1.AssignUrlMasksListItem. Equals compares the item and Enabled.
 */
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4203655733)]
	public partial class UrlMasksListItemEnabledValue 
		: NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
	{
		internal unsafe UrlMasksListItemEnabledValue(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4203655733u) { }
		internal unsafe UrlMasksListItemEnabledValue(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer) : base(owner, pointer, 4203655733u) { }
		protected unsafe UrlMasksListItemEnabledValue(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id) { }
		protected UrlMasksListItemEnabledValue(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }
		unsafe internal browser_integration.virtual_keyboard.UrlMasksListItemEnabledValue * AsNativePointer()
		{
			unsafe { return (browser_integration.virtual_keyboard.UrlMasksListItemEnabledValue *)GetNativeValue(); }
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlMasksListItem Value
		{
			get
			{
				var returnValue = (browser_integration.virtual_keyboard.UrlMasksListItemEnabledValue *)GetNativeValue();
				// The item lives at offset zero, so this record's pointer is passed unchanged. The
				// wrapper shares m_holder and is created anew on every read.
				var returnValue2 = new NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlMasksListItem(m_holder, returnValue);
				GC.KeepAlive(this);
				return returnValue2;
			}
			set
			{
				// A null value throws NullReferenceException here, before any native call is made.
				var returnValue = value.NativeValue;
				// The first pointer is this record, which is the destination. The second is the
				// native record of the item being assigned.
				Module1.AssignUrlMasksListItem((browser_integration.virtual_keyboard.UrlMasksListItem*) GetNativeValue(), (browser_integration.virtual_keyboard.UrlMasksListItem*) returnValue);
				GC.KeepAlive(this);
				// Keeps the source wrapper reachable until the native assignment has returned.
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlMasksListItemEnabledValue;
			if (other == null)
				return false;
			bool returnValue;
			// The item is compared first through UrlMasksListItem.Equals. Enabled is read only
			// when the items match.
			if (System.Object.Equals(Value, other.Value) && (Enabled == other.Enabled))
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
