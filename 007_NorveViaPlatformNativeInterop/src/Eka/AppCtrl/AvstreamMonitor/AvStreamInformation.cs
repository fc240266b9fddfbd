/*
 * Exposes a native AV stream record to managed code through the EkaStruct holder. The constructors
 * bind a holder, and optionally an existing native pointer, to the fixed struct id. The properties
 * read and write through the pointer that GetNativeValue returns. Equals compares the stream
 * fields one after another and stops at the first mismatch. AccessNotifyEvent reuses that
 * comparison.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
	/// <summary>
	/// Provides information about AV stream
	/// </summary>
	[NativeStructInfo(Id = 0x7C4CA6A8)]
	public partial class AvStreamInformation : EkaStruct, IUnknownStruct
	{
		internal AvStreamInformation(IStructHolder holder) : base(holder, 0x7C4CA6A8)
		{
		}

		unsafe internal AvStreamInformation(IStructHolder owner, void* pointer) : base(owner, pointer, 0x7C4CA6A8)
		{
		}

		unsafe protected AvStreamInformation(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected AvStreamInformation(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		unsafe internal app_ctrl.avstream_monitor.AvStreamInformation* ToNativePointer()
		{
			return (app_ctrl.avstream_monitor.AvStreamInformation*)GetNativeValue();
		}

		/// <summary>
		/// Occupies the first eight bytes of the native record, because both accessors dereference
		/// the struct's base address with no offset.
		/// </summary>
		public unsafe ulong ApplicationId
		{
			get
			{
				// The signed 64-bit read is reinterpreted, not range-checked. A stored -1 comes
				// back as 18446744073709551615, and the setter's cast reverses this bit for bit.
				long result = *(long*)GetNativeValue();
				GC.KeepAlive(this);
				return (ulong)result;
			}
			set
			{
				*(long*)GetNativeValue() = (long)value;
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// U1 marshals the result as a one-byte bool when it crosses to native code. The `as` cast
		/// accepts derived types, so an AccessNotifyEvent argument is compared on these fields
		/// alone.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				AvStreamInformation avStreamInformation = obj as AvStreamInformation;
				if (avStreamInformation == null)
				{
					result = false;
				}
				else
				{
					result = false;
					bool flag = ApplicationId == avStreamInformation.ApplicationId;
					if (flag)
					{
						string name = avStreamInformation.Name;
						bool flag2 = Name == name;
						if (flag2)
						{
							string path = avStreamInformation.Path;
							bool flag3 = Path == path;
							if (flag3)
							{
								string deviceName = avStreamInformation.DeviceName;
								bool flag4 = DeviceName == deviceName && SessionId == avStreamInformation.SessionId && ProcessId == avStreamInformation.ProcessId && UniqueProcessId == avStreamInformation.UniqueProcessId && StreamType == avStreamInformation.StreamType;
								if (flag4)
								{
									result = true;
								}
							}
						}
					}
					// Keeps both wrappers, and the holders they carry, reachable until every raw
					// pointer read above has finished.
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
				}
			}
			return result;
		}
	}
}
