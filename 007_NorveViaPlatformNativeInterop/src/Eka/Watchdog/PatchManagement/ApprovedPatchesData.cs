/*
 * Wraps a native record with three lists: applicable patches, revoked patches and agreements. The
 * applicable list is exposed as a live view over native memory. Two records are equal when all
 * three lists hold equal elements in the same order.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
	[NativeStructInfo(Id = 777829201)]
	public unsafe partial class ApprovedPatchesData : Details.EkaStruct, IUnknownStruct
	{
		#pragma warning disable CS1591
		public System.Collections.Generic.IList<ApprovedPatchInfo> ApplicablePatches {
			get { 
			// Each read builds a new list view over the field at offset zero. The view shares this
			// wrapper's holder, so it reads the same native storage instead of a copy.
			System.Collections.Generic.IList<ApprovedPatchInfo> result = new PatchApprovedPatchInfoList(new StructHolderFieldReference(this.m_holder, this.GetNativeValue()));
			GC.KeepAlive(this); 
			return result;
		}
		}
		#pragma warning restore CS1591
		internal ApprovedPatchesData(IStructHolder holder) : base(holder, 777829201) {}
		internal ApprovedPatchesData(IStructHolder owner, void* pointer) : base(owner, pointer, 777829201)
		{
		}
		protected ApprovedPatchesData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected ApprovedPatchesData(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure ApprovedPatchesData
		internal watchdog.patch_management.ApprovedPatchesData* ToNativePointer() {
			return (watchdog.patch_management.ApprovedPatchesData*)this.GetNativeValue();
		}
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ApprovedPatchesData that = obj as ApprovedPatchesData;
			if (that == null)
				return false;
			bool retVal;
			// SequenceEqual compares elements pairwise with their own Equals, for example the
			// patch GUID for each ApprovedPatchInfo. Lists of different lengths, or with the same
			// items in a different order, compare unequal, while two empty lists compare equal.
			if (System.Linq.Enumerable.SequenceEqual(ApplicablePatches, that.ApplicablePatches) && System.Linq.Enumerable.SequenceEqual(RevokedPatches, that.RevokedPatches) && System.Linq.Enumerable.SequenceEqual(Eulas, that.Eulas))
				retVal = true;
			else
				retVal = false;
			// Keeps both wrappers alive while all the list views are enumerated.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
