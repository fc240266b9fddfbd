/*
 * Wraps a native record with struct id 3091288287 and exposes a single 32-bit count that is read
 * and written in place in native memory, with equality decided by that count alone.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
	[NativeStructInfoAttribute(Id=3091288287)]
	public class BalloonsSkippedBalloon : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe bl.balloons.BalloonsSkippedBalloon* GetNativeBalloonsSkippedBalloonPointer()
		{
			return (bl.balloons.BalloonsSkippedBalloon*)GetNativeValue();
		}
		internal BalloonsSkippedBalloon(IStructHolder holder)
			: base(holder, 3091288287u)
		{
		}
		
		internal unsafe BalloonsSkippedBalloon(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3091288287u)
		{
		}
		
		protected unsafe BalloonsSkippedBalloon(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected BalloonsSkippedBalloon(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		public unsafe uint Count
		{
			get
			{
				// The first four bytes at the native address are read as a signed int and
				// reinterpreted as uint in the default unchecked context, so a stored -1 comes
				// back as 4294967295. The setter reverses this, writing 4294967295 as -1, with no
				// range check.
				int num = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (uint)num;
			}
			set
			{
				*(int*)GetNativeValue() = (int)value;
				// The write goes straight to native memory; KeepAlive holds the wrapper until it
				// has finished.
				GC.KeepAlive(this);
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			bool result;
			BalloonsSkippedBalloon balloonsSkippedBalloon = obj as BalloonsSkippedBalloon;
			if (balloonsSkippedBalloon == null)
			{
				return false;
			}
			// Both counts are read from native memory at call time; nothing is cached on the
			// wrapper, so equality reflects the current native values.
			if (Count == balloonsSkippedBalloon.Count)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
