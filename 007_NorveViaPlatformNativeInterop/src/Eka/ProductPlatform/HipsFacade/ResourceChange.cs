/*
 * Wraps a native record of a change to a resource entry, and treats two records as equal when
 * their change type matches and the nested resource values are equal.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
	[NativeStructInfo(Id = 3616853181)]
	public unsafe partial class ResourceChange : Details.EkaStruct, IUnknownStruct
	{
		
		internal ResourceChange(IStructHolder holder) : base(holder, 3616853181) {}
		/// <summary>
		/// Wraps memory at an existing native address, passing the owner and this type's fixed id
		/// to the base.
		/// </summary>
		internal ResourceChange(IStructHolder owner, void* pointer) : base(owner, pointer, 3616853181)
		{
		}
		protected ResourceChange(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected ResourceChange(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure ResourceChange
		internal product_platform.hips_facade.ResourceChange* ToNativePointer() {
			return (product_platform.hips_facade.ResourceChange*)this.GetNativeValue();
		}
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ResourceChange that = obj as ResourceChange;
			if (that == null)
				return false;
			bool retVal;
			// Resource.Equals runs only when the change types match, and the nested type decides
			// what counts as equal.
			if (Type == that.Type && Resource.Equals(that.Resource))
				retVal = true;
			else
				retVal = false;
			// Keeps both wrappers alive while their values are read.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
