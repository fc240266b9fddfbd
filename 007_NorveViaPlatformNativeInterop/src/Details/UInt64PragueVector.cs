/*
 * Exposes a native vector's elements as unsigned 64-bit integers, stored in place as longs at the
 * pointer GetItemPointer returns.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using static Module1;
namespace NorveVia.Platform.NativeInterop.Details
{ 
	internal sealed class UInt64PragueVector: PragueVectorWrapper<ulong>
	{
		public unsafe UInt64PragueVector(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper)
		{
		}

		public override unsafe ulong this[int index]
		{
			get 
			{
				long l = *(long*)GetItemPointer(index);	
				System.GC.KeepAlive(this);
				return (ulong)l;	
			}
		
			set  
			{
				*(long*)GetItemPointer(index) = (long)value;	
				System.GC.KeepAlive(this);
			}
		}

		protected sealed override bool IsEqual(ulong l, ulong r)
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
