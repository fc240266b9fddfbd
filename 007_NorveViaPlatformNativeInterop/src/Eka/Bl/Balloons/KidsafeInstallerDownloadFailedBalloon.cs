/*
 * Wraps a native balloon struct of fixed id through the shared EkaStruct base; no data fields are
 * exposed. The class offers a typed view of the native memory and a type-only equality test.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
	[NativeStructInfo(Id = 3871623567u)]
	public class KidsafeInstallerDownloadFailedBalloon : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Builds the wrapper from a holder alone, tagging it with the same id declared in the
		/// NativeStructInfo attribute.
		/// </summary>
		internal KidsafeInstallerDownloadFailedBalloon(IStructHolder holder) : base(holder, 3871623567u)
		{
		}
		internal unsafe KidsafeInstallerDownloadFailedBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 3871623567u)
		{
		}
		/// <summary>
		/// The protected overloads take an explicit id, so a subclass can hand its own struct id to
		/// the base instead of this one.
		/// </summary>
		protected unsafe KidsafeInstallerDownloadFailedBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected KidsafeInstallerDownloadFailedBalloon(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe bl.balloons.KidsafeInstallerDownloadFailedBalloon* NativeKidsafeInstallerDownloadFailedBalloonPointer()
		{
			return (bl.balloons.KidsafeInstallerDownloadFailedBalloon*)GetNativeValue();
		}
		/// <summary>
		/// Compares no fields, so any two instances of this type (or a subclass) are equal. Null or
		/// an unrelated type gives false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			KidsafeInstallerDownloadFailedBalloon rhl = obj as KidsafeInstallerDownloadFailedBalloon;
			if (rhl == null)
			{
				return false;
			}
			bool result;
			result = true;
			// GC.KeepAlive keeps both wrappers reachable until here, so neither can be collected
			// while the comparison is still running.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
                
		}
	}
}
