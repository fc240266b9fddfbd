/*
 * Exposes a native vector of string objects as read-only .NET strings: each read builds a new
 * string from what abza returns for the element pointer, so the result is a copy.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using static Module1;
namespace NorveVia.Platform.NativeInterop.Details
{ 
	internal sealed class StringPragueVector: PragueVectorWrapper<string>
	{
		public unsafe StringPragueVector(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper)
		{
		}

		public override unsafe string this[int index]
		{
			get 
			{
				string l = new string(abza((cStringObj*)GetItemPointer(index)));
				System.GC.KeepAlive(this);
				return l;	
			}
			// Read-only, as the getter's comment says: the setter the base class asks for refuses.
			set
			{
				throw new System.NotSupportedException();
			}
		}

		protected sealed override bool IsEqual(string l, string r)
		{
			// String == compares contents ordinally and treats two nulls as equal.
			bool t = l == r;
			System.GC.KeepAlive(this);
			return t;
		}
	}
}
