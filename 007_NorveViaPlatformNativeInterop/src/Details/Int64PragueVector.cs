/*
 * Exposes a native vector's elements as 64-bit signed integers, read and written in place at the
 * pointer GetItemPointer returns for an index.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using static Module1;
namespace NorveVia.Platform.NativeInterop.Details
{ 
	internal sealed class Int64PragueVector: PragueVectorWrapper<long>
	{
		public unsafe Int64PragueVector(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper)
		{
		}

		public override unsafe long this[int index]
		{
			get 
			{
				long l = *(long*)GetItemPointer(index);	
				System.GC.KeepAlive(this);
				return l;	
			}
		
			set  
			{
				*(long*)GetItemPointer(index) = value;	
				System.GC.KeepAlive(this);
			}
		}

		protected sealed override bool IsEqual(long l, long r)
		{
			int t;
			// Returns true exactly when l == r; the int flag and the byte cast leave that result
			// unchanged.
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
