/*
 * Exposes a 96-byte native record as properties that read and write fixed byte offsets in the
 * buffer returned by Holder.GetValue(). Scalar getters dereference that pointer directly. Setters,
 * RemoteAddress and LocalPorts go through OSSourceFunctions helpers that are given the offset and
 * width. Each accessor ends with GC.KeepAlive, so the holder and this wrapper stay reachable until
 * the native access is done.
 */
#pragma warning disable

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Structs
{ 
	[NativeStructInfo(Id = 0x8B37BC0F, Size = 96)]
	public  class Id0x8B37BC0F: PragueStruct
	{
		/// <summary>
		/// Wraps a block that an existing holder already owns. The public constructor starts from
		/// this type's own Id, and the protected one lets a derived type pass its own Id.
		/// </summary>
		internal Id0x8B37BC0F(IStructHolder holder): base(holder)
		{
		}
	
		protected Id0x8B37BC0F(uint id): base(id)
		{
		}
	
		public Id0x8B37BC0F(): base(0x8B37BC0F)
		{
		}
	
		public virtual bool EnableIpProto 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Only the first byte of the 4-byte slot at offset 8 is tested, and any
						// nonzero value reads as true.
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 8) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 8, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}

		public virtual byte IpProto 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 12);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetByte(value, Holder, 12, 1);
						GC.KeepAlive(this);
				
					}
				}
			}
		}


		public virtual IpMask RemoteAddress 
		{
			get 
			{
				unsafe
				{
					{
						
						
						var result = NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.GetStruct<NorveVia.Platform.NativeInterop.Structs.IpMask>(Holder, 16, 64, 2);

						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			set 
			{
				// There is no backing field. The setter takes the wrapper the getter builds over
				// the 64 bytes at offset 16 and passes value to its op_Assign.
				RemoteAddress.op_Assign(value);
			}
		}


		/// <summary>
		/// Has no setter, so the only access is through the list GetArray returns for the slot at
		/// offsets 80 to 91.
		/// </summary>
		public virtual IExtendedList<NorveVia.Platform.NativeInterop.Structs.Id0xBCB40D3E> LocalPorts 
		{
			get 
			{
				unsafe
				{
					{
						
						
						var result = NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.GetArray<NorveVia.Platform.NativeInterop.Structs.Id0xBCB40D3E>(Holder, 80, 12, 3);
				
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
		}

		public virtual bool EnableExclude 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 92) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 92, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	}
}
