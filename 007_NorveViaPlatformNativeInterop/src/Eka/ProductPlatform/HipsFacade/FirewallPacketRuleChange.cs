/*
 * Wraps a native record of a change to a firewall packet rule. Two records are equal when they
 * have the same change type and an equal nested rule, and their MoveBefore values match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
	[NativeStructInfo(Id = 1206102048)]
	public unsafe partial class FirewallPacketRuleChange : Details.EkaStruct, IUnknownStruct
	{
		
		internal FirewallPacketRuleChange(IStructHolder holder) : base(holder, 1206102048) {}
		internal FirewallPacketRuleChange(IStructHolder owner, void* pointer) : base(owner, pointer, 1206102048)
		{
		}
		/// <summary>
		/// The protected forms let a derived type pass its own id to the base instead of this
		/// type's fixed id.
		/// </summary>
		protected FirewallPacketRuleChange(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected FirewallPacketRuleChange(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure FirewallPacketRuleChange
		internal product_platform.hips_facade.FirewallPacketRuleChange* ToNativePointer() {
			return (product_platform.hips_facade.FirewallPacketRuleChange*)this.GetNativeValue();
		}
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			FirewallPacketRuleChange that = obj as FirewallPacketRuleChange;
			if (that == null)
				return false;
			bool retVal;
			// Rule.Equals is reached only when the types match, and MoveBefore is read only when
			// the rules are also equal.
			if (Type == that.Type && Rule.Equals(that.Rule) && MoveBefore == that.MoveBefore)
				retVal = true;
			else
				retVal = false;
			// Both wrappers are held reachable until every property that was needed has been read.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
