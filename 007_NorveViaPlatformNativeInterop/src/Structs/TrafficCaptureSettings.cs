using System;
using NorveVia.Platform.NativeInterop.Details;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Structs
{
	/// <summary>
	/// destination spans 64..80, after the 64-byte TaskSettings, and timeLimit fills the last 4
	/// bytes: 60 + 4 = 64, the declared Size.
	/// </summary>
	[NativeStructInfo(Id = 0x3A6391E4, Size = 64)]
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
				uint result = (uint)(*(int*)(holder.GetValue() + 60));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalUint(value, Holder, 60, 4);
				GC.KeepAlive(this);
			}
		}
	}
}
