/*
 * Wraps a native record holding the GUID of an approved agreement. The GUID is converted to and
 * from System.Guid on every read and write, and two records are equal exactly when their GUIDs
 * are.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
	[NativeStructInfo(Id = 317318676)]
	public unsafe partial class ApprovedAgreementInfo : Details.EkaStruct, IUnknownStruct
	{
		
		internal ApprovedAgreementInfo(IStructHolder holder) : base(holder, 317318676) {}
		/// <summary>
		/// Wraps an existing native address with its owner and this type's fixed id.
		/// </summary>
		internal ApprovedAgreementInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 317318676)
		{
		}
		protected ApprovedAgreementInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected ApprovedAgreementInfo(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure ApprovedAgreementInfo
		internal watchdog.patch_management.ApprovedAgreementInfo* ToNativePointer() {
			// Returns a raw typed pointer into the native value; holding it does not keep this
			// wrapper reachable.
			return (watchdog.patch_management.ApprovedAgreementInfo*)this.GetNativeValue();
		}
	
		#pragma warning disable CS1591
		public System.Guid AgreementId {
			get { 
			// The agreement GUID is converted from its native layout at offset zero.
			System.Guid result = MiscGlobals.GUIDFromNative((NativeLayouts.guid_t*)this.GetNativeValue());
			GC.KeepAlive(this); 
			return result;
		}
			// Converts the managed Guid back into the native layout at the same address that the
			// getter reads, so a value that is set reads back unchanged.
			set { Module1.WriteManagedGuid(value, (NativeLayouts.guid_t*)this.GetNativeValue()); GC.KeepAlive(this); }
		}
		#pragma warning restore CS1591
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ApprovedAgreementInfo that = obj as ApprovedAgreementInfo;
			if (that == null)
				return false;
			bool retVal;
			// Guid equality compares the full 128-bit value, so no other field takes part in the
			// result.
			if (AgreementId == that.AgreementId)
				retVal = true;
			else
				retVal = false;
			// Both wrappers stay reachable until the GUIDs have been converted.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
