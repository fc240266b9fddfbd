/*
 * Typed sbyte view over a native vector: the indexer casts the base class's element pointer and
 * reads or writes one byte in place.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Details
{
	internal sealed class dus : PragueVectorWrapper<sbyte>
	{
		unsafe public dus(IStructHolder holder, tag_cVectorApi* vectorHelper): base(holder, vectorHelper)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected sealed override bool IsEqual(sbyte l, sbyte r)
		{
			return l == r;
		}

		public sealed override unsafe sbyte this[int index]
		{
			get
			{
				var ret = *(sbyte*)GetItemPointer(index);
				// KeepAlive after the access keeps this wrapper reachable until the raw pointer
				// use has finished.
				GC.KeepAlive(this);
				return ret;
			}

			set
			{
				*(sbyte*)GetItemPointer(index) = value;
				GC.KeepAlive(this);
			}
		}
	}
}
