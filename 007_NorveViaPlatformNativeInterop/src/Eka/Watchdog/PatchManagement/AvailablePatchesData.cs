/*
 * Wraps a native record containing a list of available patches. The list is exposed as a read-only
 * property that returns a live view over native memory, and two records are equal when their lists
 * match element by element.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
	[NativeStructInfo(Id = 4020839108)]
	public unsafe partial class AvailablePatchesData : Details.EkaStruct, IUnknownStruct
	{
		#pragma warning disable CS1591
		public System.Collections.Generic.IList<AvailablePatchInfo> Data {
			get { 
			// Each read creates a new list view over the field at offset zero that shares this
			// wrapper's holder, so changes made through the view reach the native record.
			System.Collections.Generic.IList<AvailablePatchInfo> result = new PatchAvailablePatchInfoList(new StructHolderFieldReference(this.m_holder, this.GetNativeValue()));
			GC.KeepAlive(this); 
			return result;
		}
		}
		#pragma warning restore CS1591
		internal AvailablePatchesData(IStructHolder holder) : base(holder, 4020839108) {}
		internal AvailablePatchesData(IStructHolder owner, void* pointer) : base(owner, pointer, 4020839108)
		{
		}
		protected AvailablePatchesData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected AvailablePatchesData(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure AvailablePatchesData
		internal watchdog.patch_management.AvailablePatchesData* ToNativePointer() {
			// Returns a raw typed pointer; it does not keep this wrapper reachable.
			return (watchdog.patch_management.AvailablePatchesData*)this.GetNativeValue();
		}
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			AvailablePatchesData that = obj as AvailablePatchesData;
			if (that == null)
				return false;
			bool retVal;
			// Elements are compared in order through AvailablePatchInfo.Equals. A length
			// difference gives false, and two empty lists give true.
			if (System.Linq.Enumerable.SequenceEqual(Data, that.Data))
				retVal = true;
			else
				retVal = false;
			// Keeps both wrappers alive while their list views are enumerated.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
