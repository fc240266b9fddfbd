/*
 * Maps a 12-byte native record, the element type of Id0x8B37BC0F.LocalPorts, onto two unsigned
 * 16-bit properties: Start at offset 8 and End at offset 10. Bytes 0 to 7 are left untouched.
 * Getters read through the raw pointer, and setters pass the offset and width 2 to
 * OSSourceFunctions.SetUInt16.
 */
#pragma warning disable

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Structs
{ 
	[NativeStructInfo(Id = 0xBCB40D3E, Size = 12)]
	public  class Id0xBCB40D3E: PragueStruct
	{
		internal Id0xBCB40D3E(IStructHolder holder): base(holder)
		{
		}
	
		protected Id0xBCB40D3E(uint id): base(id)
		{
		}
	
		public Id0xBCB40D3E(): base(0xBCB40D3E)
		{
		}
	
		public virtual ushort Start 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// The two bytes are read in the machine's native byte order, with no
						// conversion.
						var result = *(UInt16*)(((IntPtr)holder.GetValue()) + 8);
				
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
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt16(value, Holder, 8, 2);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual ushort End 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(UInt16*)(((IntPtr)holder.GetValue()) + 10);
				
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
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt16(value, Holder, 10, 2);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	}
}
