/*
 * Wraps a native record of a change to a firewall rule. Two records compare equal when their
 * change type, nested rule and MoveBefore value all match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
	[NativeStructInfo(Id = 2105941282)]
	public unsafe partial class FirewallRuleChange : Details.EkaStruct, IUnknownStruct
	{
		
		internal FirewallRuleChange(IStructHolder holder) : base(holder, 2105941282) {}
		internal FirewallRuleChange(IStructHolder owner, void* pointer) : base(owner, pointer, 2105941282)
		{
		}
		/// <summary>
		/// Derived types call the protected forms so that the base records their own id instead of
		/// this type's fixed one.
		/// </summary>
		protected FirewallRuleChange(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected FirewallRuleChange(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure FirewallRuleChange
		internal product_platform.hips_facade.FirewallRuleChange* ToNativePointer() {
			return (product_platform.hips_facade.FirewallRuleChange*)this.GetNativeValue();
		}
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			FirewallRuleChange that = obj as FirewallRuleChange;
			if (that == null)
				return false;
			bool retVal;
			// Rule is compared through its own Equals and is checked only after the change types
			// match; MoveBefore is read last.
			if (Type == that.Type && Rule.Equals(that.Rule) && MoveBefore == that.MoveBefore)
				retVal = true;
			else
				retVal = false;
			// Neither wrapper can be collected before the comparison ends.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
