/*
 * Wraps a native record describing an available patch. Its patch GUID can only be read, never set,
 * and two records are equal when their GUID, product code and patch status all match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
	[NativeStructInfo(Id = 905100375)]
	public unsafe partial class AvailablePatchInfo : Details.EkaStruct, IUnknownStruct
	{
		
		internal AvailablePatchInfo(IStructHolder holder) : base(holder, 905100375) {}
		/// <summary>
		/// The pointer form wraps native memory that already exists, passing its owner and this
		/// type's fixed id to the base.
		/// </summary>
		internal AvailablePatchInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 905100375)
		{
		}
		protected AvailablePatchInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected AvailablePatchInfo(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure AvailablePatchInfo
		internal watchdog.patch_management.AvailablePatchInfo* ToNativePointer() {
			return (watchdog.patch_management.AvailablePatchInfo*)this.GetNativeValue();
		}
	
		#pragma warning disable CS1591
		public System.Guid PatchId {
			get { 
			// Converts the native GUID at offset zero into a System.Guid on every read; this
			// property has no setter.
			System.Guid result = MiscGlobals.GUIDFromNative((NativeLayouts.guid_t*)this.GetNativeValue());
			GC.KeepAlive(this); 
			return result;
		}
		}
		#pragma warning restore CS1591
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			AvailablePatchInfo that = obj as AvailablePatchInfo;
			if (that == null)
				return false;
			bool retVal;
			// PatchId is checked first, and ProductCode and PatchStatus are read only while the
			// earlier values match.
			if (PatchId == that.PatchId && ProductCode == that.ProductCode && PatchStatus == that.PatchStatus)
				retVal = true;
			else
				retVal = false;
			// Both wrappers stay reachable until the comparison has finished.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
