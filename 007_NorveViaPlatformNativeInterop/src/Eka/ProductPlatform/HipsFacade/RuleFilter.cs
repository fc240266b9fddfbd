/*
 * Wraps a native rule filter made of four ids. The application id is read and written in native
 * memory here, and equality compares all four ids.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
	[NativeStructInfo(Id = 251626790)]
	public unsafe partial class RuleFilter : Details.EkaStruct, IUnknownStruct
	{
		
		internal RuleFilter(IStructHolder holder) : base(holder, 251626790) {}
		internal RuleFilter(IStructHolder owner, void* pointer) : base(owner, pointer, 251626790)
		{
		}
		protected RuleFilter(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected RuleFilter(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure RuleFilter
		internal product_platform.hips_facade.RuleFilter* ToNativePointer() {
			return (product_platform.hips_facade.RuleFilter*)this.GetNativeValue();
		}

		#pragma warning disable CS1591
		public ulong AppId {
			get { 
			// Reads the eight bytes at offset zero as a signed long and reinterprets them as
			// unsigned, so -1 in native memory reads back as 18446744073709551615.
			ulong result = (ulong)(*(long*)this.GetNativeValue());
			GC.KeepAlive(this); 
			return result;
		}
			// Writes the same eight bytes; any value above 9223372036854775807 is stored as a
			// negative long and reads back unchanged.
			set { *(long*)GetNativeValue() = (long)value; GC.KeepAlive(this); }
		}
		#pragma warning restore CS1591
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			RuleFilter that = obj as RuleFilter;
			if (that == null)
				return false;
			bool retVal;
			// AppId is compared first, and the chain stops at the first id that differs.
			if (AppId == that.AppId && ParentAppId == that.ParentAppId && ResourceId == that.ResourceId && ParentResourceId == that.ParentResourceId)
				retVal = true;
			else
				retVal = false;
			// Both wrappers are kept reachable until all four ids have been read.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
