/*
 * Extends TaskSettings with four fields at offsets 48 to 75 of an 80-byte native record. They are
 * read directly through the holder's pointer and written through OSSourceFunctions. The class
 * declares no constructors, so C# supplies a public parameterless one that calls TaskSettings'
 * parameterless constructor. Unlike the sibling wrappers, it passes no Id of its own.
 */
#pragma warning disable

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Structs
{ 
	[NativeStructInfo(Id = 0xEC341FADu, Size = 80)]
	public  class LargeFilesScanTaskSettings: TaskSettings
	{
		public virtual uint executionMode 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 48);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 48, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}


		public virtual IExtendedList<String> foldersToScan 
		{
			get 
			{
				unsafe
				{
					{
						
						
						// The strings are reached through the 12-byte slot at offsets 52 to 63.
						// With no setter, changes go only through the list that GetArray returns.
						var result = NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.GetArray<System.String>(Holder, 52, 12, 1);
				
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
		}
		
		public virtual ulong fileSizeLimit 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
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

		public virtual uint area 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// area ends at offset 76. Bytes 76 to 79 of the 80-byte record are not
						// exposed by any property here.
						var result = *(int*)(((IntPtr)holder.GetValue()) + 72);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 72, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	}
}
