/*
 * Wraps a native skipped-balloon record with struct id 4003263297. BalloonId is read and written
 * directly as a 32-bit value in native memory, and equality compares BalloonId, ComponentId,
 * Severity, NotificationId and ReportTimestamp.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[NativeStructInfoAttribute(Id=4003263297)]
	public partial class SkippedBalloon : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe bl.SkippedBalloon* GetNativeSkippedBalloonPointer()
		{
			return (bl.SkippedBalloon*)GetNativeValue();
		}
		internal SkippedBalloon(IStructHolder holder)
			: base(holder, 4003263297u)
		{
		}
		
		internal unsafe SkippedBalloon(IStructHolder owner, void* pointer)
			: base(owner, pointer, 4003263297u)
		{
		}
		
		protected unsafe SkippedBalloon(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected SkippedBalloon(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		public unsafe uint BalloonId
		{
			get
			{
				// The signed int is reinterpreted as uint without range checks, so a stored -2
				// reads as 4294967294, and the setter stores 4294967294 back as -2.
				int num = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (uint)num;
			}
			set
			{
				*(int*)GetNativeValue() = (int)value;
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
			SkippedBalloon skippedBalloon = obj as SkippedBalloon;
			if (skippedBalloon == null)
			{
				return false;
			}
			bool result;
			// && stops at the first mismatch. ReportTimestamp comes last and is compared with
			// Equals rather than ==, so its own Equals decides timestamp equality.
			if (BalloonId == skippedBalloon.BalloonId && ComponentId == skippedBalloon.ComponentId && Severity == skippedBalloon.Severity && NotificationId == skippedBalloon.NotificationId && ReportTimestamp.Equals(skippedBalloon.ReportTimestamp))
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
