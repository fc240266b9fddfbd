/*
 * Wraps a native record of a change to a rule. Two records are equal when they have the same
 * change type and nested rule values that are equal under the rule's own Equals.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
	[NativeStructInfo(Id = 1097606171)]
	public unsafe partial class RuleChange : Details.EkaStruct, IUnknownStruct
	{
		
		/// <summary>
		/// Gives the base only the holder and this type's fixed id, with no existing native
		/// address.
		/// </summary>
		internal RuleChange(IStructHolder holder) : base(holder, 1097606171) {}
		internal RuleChange(IStructHolder owner, void* pointer) : base(owner, pointer, 1097606171)
		{
		}
		protected RuleChange(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected RuleChange(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure RuleChange
		internal product_platform.hips_facade.RuleChange* ToNativePointer() {
			return (product_platform.hips_facade.RuleChange*)this.GetNativeValue();
		}
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			RuleChange that = obj as RuleChange;
			if (that == null)
				return false;
			bool retVal;
			// The nested Equals call is skipped whenever the change types differ.
			if (Type == that.Type && Rule.Equals(that.Rule))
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
