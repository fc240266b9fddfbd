/*
 * Wraps one native entry that pairs a category number with an enabled flag. Value reads and writes
 * the number in place at the start of the record, and Equals compares the number and Enabled.
 */
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4179470325)]
	public partial class UrlCategoryItemEnabledValue 
		: NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
	{
		internal unsafe UrlCategoryItemEnabledValue(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4179470325u) { }
		internal unsafe UrlCategoryItemEnabledValue(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer) : base(owner, pointer, 4179470325u) { }
		protected unsafe UrlCategoryItemEnabledValue(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id) { }
		protected UrlCategoryItemEnabledValue(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }
		unsafe internal browser_integration.virtual_keyboard.UrlCategoryItemEnabledValue * AsNativePointer()
		{
			unsafe { return (browser_integration.virtual_keyboard.UrlCategoryItemEnabledValue *)GetNativeValue(); }
		}
		public unsafe uint Value
		{
			get
			{
				// The first four bytes are read as an int and reinterpreted as a uint with the
				// same bits, so a stored -1 reads back as 4294967295.
				var returnValue = *((int*) GetNativeValue());
				GC.KeepAlive(this);
				return (uint)returnValue;
			}
			// Writes straight into the native record. The uint-to-int cast keeps the bit pattern,
			// so 4294967295 is stored as -1 and the getter turns it back into 4294967295.
			set
			{
				*((int*) GetNativeValue()) = (int)value;
				GC.KeepAlive(this);
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlCategoryItemEnabledValue;
			if (other == null)
				return false;
			bool returnValue;
			// Value is compared before Enabled, and both must match.
			if ((Value == other.Value) && (Enabled == other.Enabled))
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
