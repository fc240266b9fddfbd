/*
 * Wraps the native virtual keyboard UrlMasksList record and exposes its entries as a list of
 * UrlMasksListItemEnabledValue wrappers. Equals compares two records by walking both lists in
 * order.
 */
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
	/// <summary>
	/// Must equal the id passed to the base in the internal constructors.
	/// </summary>
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 499460335)]
	public class UrlMasksList 
		: NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
	{
		internal unsafe UrlMasksList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 499460335u) { }
		internal unsafe UrlMasksList(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer) : base(owner, pointer, 499460335u) { }
		protected unsafe UrlMasksList(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id) { }
		protected UrlMasksList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }
		unsafe internal browser_integration.virtual_keyboard.UrlMasksList * AsNativePointer()
		{
			unsafe { return (browser_integration.virtual_keyboard.UrlMasksList *)GetNativeValue(); }
		}
		public unsafe System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlMasksListItemEnabledValue> UrlMasks
		{
			get
			{
				var returnValue = GetNativeValue();
				// A new list object bound to m_holder and the record start is created on each
				// read, so repeated reads of UrlMasks return distinct list objects.
				var returnValue2 = new NorveVia.Platform.NativeInterop.Details.UrlMasksListItemEnabledValueList(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, returnValue));
				GC.KeepAlive(this);
				return returnValue2;
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlMasksList;
			if (other == null)
				return false;
			bool returnValue;
			// Each pair of items is compared with UrlMasksListItemEnabledValue.Equals, which
			// checks the item and Enabled. A difference in length alone makes the result false.
			returnValue = System.Linq.Enumerable.SequenceEqual(UrlMasks, other.UrlMasks);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}
	}
}
