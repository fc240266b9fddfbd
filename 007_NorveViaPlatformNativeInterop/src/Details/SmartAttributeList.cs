// Moved unchanged out of CSVectorWrappers.js.cs (left out), where it stood beside the other lists.
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
	/// <summary>
	/// List of SmartAttribute records backed by a native struct through the holder.
	/// </summary>
	internal class SmartAttributeList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ksn.DriveHealth.SmartAttribute>
	{

		public SmartAttributeList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Ksn.DriveHealth.SmartAttribute this[int index]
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
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Ksn.DriveHealth.SmartAttribute item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ksn.DriveHealth.SmartAttribute item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}
}
