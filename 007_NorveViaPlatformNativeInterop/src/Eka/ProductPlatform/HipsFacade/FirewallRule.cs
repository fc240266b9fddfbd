/*
 * Wraps a native firewall rule, exposes its numeric id as a direct read and write of native
 * memory, and compares two rules by id, name, inheritance flag, application id, action, logging
 * flag and nested specification.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
	[NativeStructInfo(Id = 997920633)]
	public unsafe partial class FirewallRule : Details.EkaStruct, IUnknownStruct
	{
		
		internal FirewallRule(IStructHolder holder) : base(holder, 997920633) {}
		internal FirewallRule(IStructHolder owner, void* pointer) : base(owner, pointer, 997920633)
		{
		}
		protected FirewallRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected FirewallRule(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure FirewallRule
		internal product_platform.hips_facade.FirewallRule* ToNativePointer() {
			return (product_platform.hips_facade.FirewallRule*)this.GetNativeValue();
		}

		#pragma warning disable CS1591
		public uint Id {
			get { 
			// Reads the four bytes at offset zero as a signed int and reinterprets them, so -1 in
			// native memory yields 4294967295.
			uint result = (uint)(*(int*)this.GetNativeValue());
			GC.KeepAlive(this); 
			return result;
		}
			// Stores the value in those same four bytes, so 4294967295 is written as -1.
			set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); }
		}
		#pragma warning restore CS1591
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			FirewallRule that = obj as FirewallRule;
			if (that == null)
				return false;
			bool retVal;
			// Id is checked first, so rules with different ids return false at once; Specification
			// is compared last, through its own Equals.
			if (Id == that.Id && Name == that.Name && IsInherited == that.IsInherited && ApplicationId == that.ApplicationId && Action == that.Action && WriteLog == that.WriteLog && Specification.Equals(that.Specification))
				retVal = true;
			else
				retVal = false;
			// Keeps both wrappers alive until the comparison is done.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
