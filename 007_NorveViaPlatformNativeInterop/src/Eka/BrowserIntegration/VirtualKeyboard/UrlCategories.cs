/*
 * Wraps the native virtual keyboard UrlCategories record, whose content is exposed as a list of
 * per-category enabled values. Equals treats two records as equal when those lists match element
 * by element, in order.
 */
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
	/// <summary>
	/// This id must equal the one the internal constructors pass to the base.
	/// </summary>
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3032708940u)]
	public class UrlCategories 
		: NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
	{
		internal unsafe UrlCategories(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3032708940u) { }
		internal unsafe UrlCategories(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer) : base(owner, pointer, 3032708940u) { }
		protected unsafe UrlCategories(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id) { }
		protected UrlCategories(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }
		unsafe internal browser_integration.virtual_keyboard.UrlCategories * AsNativePointer()
		{
			unsafe { return (browser_integration.virtual_keyboard.UrlCategories *)GetNativeValue(); }
		}
		public unsafe System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlCategoryItemEnabledValue> WebContentCategories
		{
			get
			{
				var returnValue = GetNativeValue();
				// The list is bound to the record start and to m_holder through a
				// StructHolderFieldReference. A new list object is created on every read of
				// WebContentCategories.
				var returnValue2 = new NorveVia.Platform.NativeInterop.Details.UrlCategoryItemEnabledValueList(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, returnValue));
				GC.KeepAlive(this);
				return returnValue2;
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlCategories;
			if (other == null)
				return false;
			bool returnValue;
			// SequenceEqual walks both lists with the default comparer, which calls
			// UrlCategoryItemEnabledValue.Equals on each pair. Lists of different length are
			// unequal and two empty lists are equal. Order counts, so [A, B] and [B, A] differ.
			returnValue = System.Linq.Enumerable.SequenceEqual(WebContentCategories, other.WebContentCategories);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}
	}
}
