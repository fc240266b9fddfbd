/*
 * Exposes a native vector's elements as unsigned 32-bit integers, stored in place as 32-bit ints
 * at the pointer GetItemPointer returns.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using static Module1;
namespace NorveVia.Platform.NativeInterop.Details
{ 
	internal sealed class UInt32PragueVector: PragueVectorWrapper<uint>
	{
		public unsafe UInt32PragueVector(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper)
		{
		}

		public override unsafe uint this[int index]
		{
			get 
			{
				// The unchecked cast keeps the bits, so a stored -1 comes back as 4294967295.
				int l = *(int*)GetItemPointer(index);	
				System.GC.KeepAlive(this);
				return (uint)l;	
			}
		
			set  
			{
				*(int*)GetItemPointer(index) = (int)value;	
				System.GC.KeepAlive(this);
			}
		}

		protected sealed override bool IsEqual(uint l, uint r)
		{
			int t;
			if (l == r)
			{
				t = 1;	
			}
			else
			{
				t = 0;	
			}
			return (byte)t != 0;
		}
	}
}
