/*
 * Gives managed code a typed handle to a native balloon struct, identified by the id in its
 * attribute. With no fields to read, it only provides pointer access and an equality check that
 * looks at runtime type alone.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
	[NativeStructInfo(Id = 536049075u)]
	public class SafeKidsInstalledBalloon : EkaStruct, IUnknownStruct
	{
		internal SafeKidsInstalledBalloon(IStructHolder holder) : base(holder, 536049075u)
		{
		}
		/// <summary>
		/// Takes a native address along with the owning holder, binding the wrapper to that
		/// location.
		/// </summary>
		internal unsafe SafeKidsInstalledBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 536049075u)
		{
		}
		protected unsafe SafeKidsInstalledBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected SafeKidsInstalledBalloon(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// The cast copies nothing: writes through the returned pointer change the wrapped native
		/// struct directly.
		/// </summary>
		internal unsafe bl.balloons.SafeKidsInstalledBalloon* NativeSafeKidsInstalledBalloonPointer()
		{
			return (bl.balloons.SafeKidsInstalledBalloon*)GetNativeValue();
		}
		/// <summary>
		/// Every non-null instance of this type equals every other, because the only test is the
		/// `as` cast.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SafeKidsInstalledBalloon rhl = obj as SafeKidsInstalledBalloon;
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
