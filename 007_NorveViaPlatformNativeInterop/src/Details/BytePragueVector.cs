/*
 * Exposes a native vector's elements as bytes, reading and writing each one in place through the
 * pointer GetItemPointer returns.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using static Module1;
namespace NorveVia.Platform.NativeInterop.Details
{ 
	internal sealed class BytePragueVector: PragueVectorWrapper<byte>
	{
		public unsafe BytePragueVector(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper)
		{
		}

		public override unsafe byte this[int index]
		{
			get 
			{
				byte l = *(byte*)GetItemPointer(index);	
				// Keeps this wrapper reachable until the read finishes, so it can't be collected
				// while the raw pointer is in use.
				System.GC.KeepAlive(this);
				return l;	
			}
		
			set  
			{
				*(byte*)GetItemPointer(index) = value;	
				System.GC.KeepAlive(this);
			}
		}

		protected sealed override bool IsEqual(byte l, byte r)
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
