// The traffic monitor lists of CSVectorWrappers.js.cs (optional endpoints, 16-bit ports, port, application
// and endpoint exclusion views), moved unchanged out of that left-out file so the traffic monitor settings build.
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
	/// <summary>
	/// List of optional IPEndPoint values. An element may be an empty Option rather than an
	/// endpoint.
	/// </summary>
	internal class OptionalIpEndPointList : VectorWrapperBase<NorveVia.UI.Framework.Eka.Optional.Option<System.Net.IPEndPoint>>
	{

		public OptionalIpEndPointList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.UI.Framework.Eka.Optional.Option<System.Net.IPEndPoint> this[int index]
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
		/// Add appends by inserting at the current Count. An empty Option is stored as an element
		/// like any other value.
		/// </summary>
		public override void Add(NorveVia.UI.Framework.Eka.Optional.Option<System.Net.IPEndPoint> item)
		{
            InsertImpl(Count, item);
		}
		
		/// <summary>
		/// Returns the first index whose Option equals item, or -1 when there is no match or the
		/// list is empty.
		/// </summary>
		public override int IndexOf(NorveVia.UI.Framework.Eka.Optional.Option<System.Net.IPEndPoint> item)
		{
			for (int i = 0, end = Count; i < end; ++i)
			{
				// Object.Equals is used instead of == so the comparison follows the Option's
				// Equals rather than reference identity. Each element read back from the native
				// side is a new managed value, so a reference comparison would not find it.
				if (Object.Equals(this[i], item))
					return i;
			}
			// This keeps the wrapper reachable until the scan finishes.
			GC.KeepAlive(this);
			return -1;
		}
		
		public override void Insert(int index, NorveVia.UI.Framework.Eka.Optional.Option<System.Net.IPEndPoint> item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	internal partial class UShortList : VectorWrapperBase<UInt16>
	{

		/// <summary>
		/// List of raw UInt16 values backed by a native struct through the holder. Only Add,
		/// IndexOf and Insert are declared in this class, so the indexer and Count it uses come
		/// from the base class or the other part of this partial class.
		/// </summary>
		public UShortList(IStructHolder holder) : base(holder)
		{
		}

		/// <summary>
		/// Add appends by inserting at the current Count.
		/// </summary>
		public override void Add(UInt16 item)
		{
            InsertImpl(Count, item);
		}
		
		/// <summary>
		/// Returns the first index holding item, or -1 when there is no match. Plain == is exact
		/// for UInt16.
		/// </summary>
		public override int IndexOf(UInt16 item)
		{
			for (int i = 0, end = Count; i < end; ++i)
			{
				if (this[i] == item)
					return i;
			}
			// This keeps the wrapper reachable until the scan finishes.
			GC.KeepAlive(this);
			return -1;
		}
		
		public override void Insert(int index, UInt16 item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of TrafficMonitor PortView entries backed by a native struct through the holder.
	/// </summary>
	internal class TrafficPortViewList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.PortView>
	{

		public TrafficPortViewList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.PortView this[int index]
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
		public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.PortView item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.PortView item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of ApplicationExcludeView entries backed by a native struct through the holder.
	/// </summary>
	internal class ApplicationExcludeViewList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.ApplicationExcludeView>
	{

		public ApplicationExcludeViewList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.ApplicationExcludeView this[int index]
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
		public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.ApplicationExcludeView item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.ApplicationExcludeView item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of ApplicationIncludeView entries backed by a native struct through the holder.
	/// </summary>
	internal class ApplicationIncludeViewList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.ApplicationIncludeView>
	{

		public ApplicationIncludeViewList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.ApplicationIncludeView this[int index]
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
		public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.ApplicationIncludeView item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.ApplicationIncludeView item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of IpEndpointExcludeView entries backed by a native struct through the holder.
	/// </summary>
	internal class IpEndpointExcludeViewList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.IpEndpointExcludeView>
	{

		public IpEndpointExcludeViewList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.IpEndpointExcludeView this[int index]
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
		public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.IpEndpointExcludeView item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.IpEndpointExcludeView item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}
}
