/*
 * Wraps a native record holding the GUID of an approved patch. The GUID can be read and written as
 * System.Guid, and two records are equal exactly when their patch GUIDs match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
	[NativeStructInfo(Id = 3589736158)]
	public unsafe partial class ApprovedPatchInfo : Details.EkaStruct, IUnknownStruct
	{
		
		internal ApprovedPatchInfo(IStructHolder holder) : base(holder, 3589736158) {}
		/// <summary>
		/// Used to wrap native memory that already exists, passing the owner and this type's fixed
		/// id to the base.
		/// </summary>
		internal ApprovedPatchInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 3589736158)
		{
		}
		protected ApprovedPatchInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected ApprovedPatchInfo(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure ApprovedPatchInfo
		internal watchdog.patch_management.ApprovedPatchInfo* ToNativePointer() {
			// The typed pointer is a raw address and does not keep this wrapper reachable.
			return (watchdog.patch_management.ApprovedPatchInfo*)this.GetNativeValue();
		}
	
		#pragma warning disable CS1591
		public System.Guid PatchId {
			get { 
			// The GUID is converted from its native layout at offset zero.
			System.Guid result = MiscGlobals.GUIDFromNative((NativeLayouts.guid_t*)this.GetNativeValue());
			GC.KeepAlive(this); 
			return result;
		}
			// Writes the managed Guid into the native layout at offset zero, where the getter
			// reads it, so a value that is set reads back unchanged.
			set { Module1.WriteManagedGuid(value, (NativeLayouts.guid_t*)this.GetNativeValue()); GC.KeepAlive(this); }
		}
		#pragma warning restore CS1591
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ApprovedPatchInfo that = obj as ApprovedPatchInfo;
			if (that == null)
				return false;
			bool retVal;
			// Only the patch GUID is compared; two records with the same GUID are equal.
			if (PatchId == that.PatchId)
				retVal = true;
			else
				retVal = false;
			// Keeps both wrappers alive while the native GUIDs are converted.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
