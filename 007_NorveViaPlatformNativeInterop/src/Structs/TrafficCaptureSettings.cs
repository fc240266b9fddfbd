/*
 * Adds a string and a uint to TaskSettings, each read from and written to fixed offsets in
 * Holder's native memory, with GC.KeepAlive after every access.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Structs
{
	/// <summary>
	/// destination spans 64..80, after the 64-byte TaskSettings, and timeLimit takes 80..84 of the
	/// declared Size of 88.
	/// </summary>
	[NativeStructInfo(Id = 0x3A6391E4, Size = 88)]
	public class TrafficCaptureSettings : TaskSettings
	{
		public virtual string destination
		{
			get
			{
				var result = Std.UnmarshalString(Holder, 64, 16, 0);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalString(value, Holder, 64, 16);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe uint timeLimit
		{
			get
			{
				var holder = Holder;
				// Read as int and cast to uint, so the stored bits are kept exactly as they are.
				uint result = (uint)(*(int*)(holder.GetValue() + 80));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalUint(value, Holder, 80, 4);
				GC.KeepAlive(this);
			}
		}
	}
}
