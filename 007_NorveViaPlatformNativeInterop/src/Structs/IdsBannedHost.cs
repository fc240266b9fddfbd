/*
 * Wraps a 72-byte native record with a value of type IP at bytes 8 to 63 and a 64-bit Time at
 * bytes 64 to 71. IP comes from OSSourceFunctions.GetStruct, and its setter assigns into the
 * returned object through op_Assign.
 */
#pragma warning disable

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Structs
{ 
	[NativeStructInfo(Id = 0xEE4F0300u, Size = 72)]
	public  class IdsBannedHost: PragueStruct
	{
		internal IdsBannedHost(IStructHolder holder): base(holder)
		{
		}
	
		protected IdsBannedHost(uint id): base(id)
		{
		}
	
		public IdsBannedHost(): base(0xEE4F0300u)
		{
		}
	
		public virtual IP IP 
		{
			get 
			{
				unsafe
				{
					{
						
						
						var result = NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.GetStruct<NorveVia.Platform.NativeInterop.Structs.IP>(Holder, 8, 56, 0);

						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			set 
			{
				IP.op_Assign(value);
			}
		}
	
		public virtual ulong Time 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Read as a signed 64-bit value and cast, which keeps the bits in the
						// default unchecked context: a stored -1 comes back as
						// 18446744073709551615.
						var result = *(Int64*)(((IntPtr)holder.GetValue()) + 64);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (ulong)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt64(value, Holder, 64, 8);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	}
}
