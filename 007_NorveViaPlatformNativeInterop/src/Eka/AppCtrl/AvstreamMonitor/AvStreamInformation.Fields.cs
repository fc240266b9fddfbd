// The AvStreamInformation properties that its Equals and its callers (the webcam and microphone usage
// notifications) read, on the pattern of the generated ApplicationId and of the string properties of
// the sibling wrappers (Module1.ReadNativeChars).
using System;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
	public partial class AvStreamInformation
	{
		public unsafe string Name
		{
			get
			{
				string result = new string(Module1.ReadNativeChars(&ToNativePointer()->Name));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string Path
		{
			get
			{
				string result = new string(Module1.ReadNativeChars(&ToNativePointer()->Path));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string DeviceName
		{
			get
			{
				string result = new string(Module1.ReadNativeChars(&ToNativePointer()->DeviceName));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe uint SessionId
		{
			get
			{
				uint result = ToNativePointer()->SessionId;
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ToNativePointer()->SessionId = value;
				GC.KeepAlive(this);
			}
		}

		public unsafe uint ProcessId
		{
			get
			{
				uint result = ToNativePointer()->ProcessId;
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ToNativePointer()->ProcessId = value;
				GC.KeepAlive(this);
			}
		}

		public unsafe ulong UniqueProcessId
		{
			get
			{
				ulong result = ToNativePointer()->UniqueProcessId;
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ToNativePointer()->UniqueProcessId = value;
				GC.KeepAlive(this);
			}
		}

		public unsafe byte StreamType
		{
			get
			{
				byte result = ToNativePointer()->StreamType;
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ToNativePointer()->StreamType = value;
				GC.KeepAlive(this);
			}
		}
	}
}
