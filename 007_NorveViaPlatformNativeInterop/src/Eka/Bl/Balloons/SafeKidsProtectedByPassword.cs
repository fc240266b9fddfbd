/*
 * Binds a native balloon struct, tagged with its own id, to a managed wrapper. It exposes a raw
 * typed pointer and an Equals override that compares no contents, only whether the argument is of
 * this type.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
	[NativeStructInfo(Id = 1304310879u)]
	public class SafeKidsProtectedByPassword : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// The id passed to the base matches the one in the attribute, so the base can associate
		/// the wrapper with the right native layout.
		/// </summary>
		internal SafeKidsProtectedByPassword(IStructHolder holder) : base(holder, 1304310879u)
		{
		}
		internal unsafe SafeKidsProtectedByPassword(IStructHolder owner, void* pointer) : base(owner, pointer, 1304310879u)
		{
		}
		protected unsafe SafeKidsProtectedByPassword(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected SafeKidsProtectedByPassword(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Reinterprets the base's untyped native address as the balloon layout; the address
		/// remains valid only as long as the holder keeps the memory.
		/// </summary>
		internal unsafe bl.balloons.SafeKidsProtectedByPassword* NativeSafeKidsProtectedByPasswordPointer()
		{
			return (bl.balloons.SafeKidsProtectedByPassword*)GetNativeValue();
		}
		/// <summary>
		/// Returns false for null or a non-matching type. Otherwise it returns true, since there
		/// are no fields to compare.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SafeKidsProtectedByPassword rhl = obj as SafeKidsProtectedByPassword;
			if (rhl == null)
			{
				return false;
			}
			bool result;
			result = true;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
                
		}
	}
}
