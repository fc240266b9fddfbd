// The fields that SafeKidsIntegrationDisposition's Equals compares and its file does not hold: the
// preferred product and the allowed products, two 4-byte values (offsets 0 and 4: the layout is inferred;
// no file names their values, so they stay numbers).
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	public partial class SafeKidsIntegrationDisposition
	{
		public unsafe uint PreferredProduct
		{
			get { var value = *(uint*)GetNativeValue(); GC.KeepAlive(this); return value; }
		}

		public unsafe uint AllowedProducts
		{
			get { var value = *(uint*)((byte*)GetNativeValue() + 4); GC.KeepAlive(this); return value; }
		}
	}
}
