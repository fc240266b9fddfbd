/*
 * Wraps a native record describing a change to an application entry, and treats two records as
 * equal when both their change type and their nested application value match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
	[NativeStructInfo(Id = 909906385)]
	public unsafe partial class ApplicationChange : Details.EkaStruct, IUnknownStruct
	{
		
		internal ApplicationChange(IStructHolder holder) : base(holder, 909906385) {}
		/// <summary>
		/// Used when the native memory already exists; the owner passed here is handed to the base
		/// with the address and this type's id.
		/// </summary>
		internal ApplicationChange(IStructHolder owner, void* pointer) : base(owner, pointer, 909906385)
		{
		}
		protected ApplicationChange(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected ApplicationChange(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure ApplicationChange
		internal product_platform.hips_facade.ApplicationChange* ToNativePointer() {
			return (product_platform.hips_facade.ApplicationChange*)this.GetNativeValue();
		}
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ApplicationChange that = obj as ApplicationChange;
			if (that == null)
				return false;
			bool retVal;
			// The nested application is compared through its own Equals, so its type decides what
			// counts as equal, and this runs only when the change types already match.
			if (Type == that.Type && Application.Equals(that.Application))
				retVal = true;
			else
				retVal = false;
			// Keeps both wrappers alive until the nested comparison has finished.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
