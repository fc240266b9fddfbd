/*
 * Wraps the native settings record. It reads and writes the unknown application group id straight
 * in native memory, and treats two settings records as equal only when all sixteen of the
 * properties listed in Equals match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
	[NativeStructInfo(Id = 17043193)]
	public unsafe partial class Settings : Details.EkaStruct, IUnknownStruct
	{
		
		internal Settings(IStructHolder holder) : base(holder, 17043193) {}
		internal Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 17043193)
		{
		}
		protected Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected Settings(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure Settings
		internal product_platform.hips_facade.Settings* ToNativePointer() {
			return (product_platform.hips_facade.Settings*)this.GetNativeValue();
		}

		#pragma warning disable CS1591
		public ulong UnknownApplicationGroupId {
			get { 
			// The eight bytes at offset zero are read as a signed long and reinterpreted, so -1
			// there yields 18446744073709551615.
			ulong result = (ulong)(*(long*)this.GetNativeValue());
			GC.KeepAlive(this); 
			return result;
		}
			// The value is written back to those eight bytes as a long, which keeps values above
			// the signed range intact as they round-trip.
			set { *(long*)GetNativeValue() = (long)value; GC.KeepAlive(this); }
		}
		#pragma warning restore CS1591
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			Settings that = obj as Settings;
			if (that == null)
				return false;
			bool retVal;
			// Only UncategorizedGroupId is compared through Equals; every other property uses ==.
			// Any settings property left out of this list is ignored, so records that differ only
			// in that property compare equal. The chain stops at the first property that differs.
			if (UnknownApplicationGroupId == that.UnknownApplicationGroupId && UncategorizedGroupId.Equals(that.UncategorizedGroupId) && UseClearExistingApp == that.UseClearExistingApp && ClearExistingApp == that.ClearExistingApp && TrustDigitallySignedApplications == that.TrustDigitallySignedApplications && LoadRulesFromKSN == that.LoadRulesFromKSN && NotifyOnly == that.NotifyOnly && DefaultDeny == that.DefaultDeny && VideoCamControlled == that.VideoCamControlled && VideoCamAccessControlMode == that.VideoCamAccessControlMode && AudioMicControlled == that.AudioMicControlled && AudioMicAccessControlMode == that.AudioMicAccessControlMode && FirewallWorkingMode == that.FirewallWorkingMode && FirewallFlags == that.FirewallFlags && PolicyMandatoriedFields == that.PolicyMandatoriedFields && AiAgentsCategorizationEnabled == that.AiAgentsCategorizationEnabled)
				retVal = true;
			else
				retVal = false;
			// Keeps both wrappers alive until every property in the chain has been read.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
