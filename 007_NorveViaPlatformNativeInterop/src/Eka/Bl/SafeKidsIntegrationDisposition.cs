/*
 * Wraps a native struct that records a preferred product and a set of allowed products. The
 * partial class supplies constructors, a typed pointer and value equality over those two members.
 * The members themselves are read from the native data elsewhere in the partial class.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[NativeStructInfo(Id = 1661900320u)]
	public partial class SafeKidsIntegrationDisposition : EkaStruct, IUnknownStruct
	{
		internal SafeKidsIntegrationDisposition(IStructHolder holder) : base(holder, 1661900320u)
		{
		}
		internal unsafe SafeKidsIntegrationDisposition(IStructHolder owner, void* pointer) : base(owner, pointer, 1661900320u)
		{
		}
		protected unsafe SafeKidsIntegrationDisposition(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected SafeKidsIntegrationDisposition(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Returns the same address the base holds, typed as the native disposition layout.
		/// </summary>
		internal unsafe bl.SafeKidsIntegrationDisposition* NativeSafeKidsIntegrationDispositionPointer()
		{
			return (bl.SafeKidsIntegrationDisposition*)GetNativeValue();
		}
		/// <summary>
		/// Two dispositions are equal only when both PreferredProduct and AllowedProducts match.
		/// The `||` stops at the first difference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SafeKidsIntegrationDisposition rhl = obj as SafeKidsIntegrationDisposition;
			if (rhl == null)
			{
				return false;
			}
			bool result;
			// With PreferredProduct differing, AllowedProducts is never read, so its getter runs
			// only when the first member matches.
			if (PreferredProduct != rhl.PreferredProduct || AllowedProducts != rhl.AllowedProducts)
			{
				result = false;
			}
			else
			{
				result = true;
			}

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
                
		}
	}
}
