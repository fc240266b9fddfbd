using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
	/// <summary>
	/// List of Ucp Marketplace LicenseInfo records backed by a native struct through the holder.
	/// </summary>
	internal class UcpLicenseInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace.LicenseInfo>
	{

		public UcpLicenseInfoList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace.LicenseInfo this[int index]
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
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace.LicenseInfo item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace.LicenseInfo item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}
}
