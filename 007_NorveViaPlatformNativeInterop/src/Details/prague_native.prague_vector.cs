/*
 * Reads and writes signed-byte elements of a native vector in place, through an item pointer
 * supplied by the base class.
 */
using System;


using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
	internal sealed class SByteVector : PragueVectorWrapper<System.SByte>
	{
		public unsafe SByteVector(IStructHolder holder, 
			NorveVia.Platform.NativeInterop.Details.tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper) { }
		
		
		public override unsafe System.SByte this[Int32 index] 
		{
			get 
			{
				var val = *((System.SByte*)GetItemPointer(index)); 
				// Keeps this wrapper reachable until the read through its item pointer has
				// finished, so it is not collected mid-access.
				GC.KeepAlive(this);
				return val;
			}
			
			set 
			{				
				*((System.SByte*)GetItemPointer(index)) = value;
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected sealed override bool IsEqual(System.SByte l, System.SByte r)
		{
			return l == r;		
		}
	}

}
