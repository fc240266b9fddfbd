using System;

namespace NorveVia.Platform.NativeInterop.Details
{
	/// <summary>
	/// List of WifiBand values backed by a native struct through the holder. Unlike most lists
	/// here, it supports searching with IndexOf.
	/// </summary>
	internal class WifiBandList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ui.WifiBand>
	{

		public WifiBandList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Ui.WifiBand this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 || index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 || index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		/// <summary>
		/// Count is fetched from the native side on each call.
		/// </summary>
		public override int Count => GetCount();
		
		/// <summary>
		/// Add appends by inserting at the current Count.
		/// </summary>
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Ui.WifiBand item)
		{
            InsertImpl(Count, item);
		}
		
		/// <summary>
		/// Linear search that returns the first index whose value equals item, or -1 when there is
		/// no match. An empty list gives -1.
		/// </summary>
		public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.Ui.WifiBand item)
		{
			// The length is read once before the loop. Items inserted while the scan runs are not
			// visited.
			for (int i = 0, end = Count; i < end; ++i)
			{
				// The == comparison here applies to the WifiBand type itself. A reference-type
				// element would need Object.Equals instead, as the endpoint list below uses.
				if (this[i] == item)
					return i;
			}
			// This keeps the wrapper reachable until the scan finishes. Without it, the GC could
			// collect the wrapper while native items are still being read.
			GC.KeepAlive(this);
			return -1;
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ui.WifiBand item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}
}
