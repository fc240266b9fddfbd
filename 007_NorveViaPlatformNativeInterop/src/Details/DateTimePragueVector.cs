/*
 * Exposes a native vector of 64-bit values as DateTime: reads pass the stored bits through qfd,
 * and writes store what qfe returns for the value as a long, in place.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using static Module1;
namespace NorveVia.Platform.NativeInterop.Details
{ 
	internal sealed class DateTimePragueVector: PragueVectorWrapper<System.DateTime>
	{
		public unsafe DateTimePragueVector(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper)
		{
		}

		public override unsafe System.DateTime this[int index]
		{
			get 
			{
				System.DateTime l= qfd((ulong)(*(long*)GetItemPointer(index)));
				System.GC.KeepAlive(this);
				return l;	
			}
		
			set  
			{
				ulong l= qfe(value);
				*(long*)GetItemPointer(index) = (long)l;	
				System.GC.KeepAlive(this);
			}
		}

		protected sealed override bool IsEqual(System.DateTime l, System.DateTime r)
		{
			// DateTime's == compares only ticks, so two values for the same instant with different
			// Kind still count as equal.
			bool t = l == r;
			System.GC.KeepAlive(this);
			return t;
		}
	}
}
