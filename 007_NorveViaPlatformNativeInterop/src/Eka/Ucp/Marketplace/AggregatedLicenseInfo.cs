/*
 * Wraps a native struct whose first field is a list of LicenseInfo entries, exposed as an IList
 * backed by native memory. Equality holds when both lists contain equal licenses in the same
 * order, with each entry compared by LicenseInfo.Equals.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace
{
	[NativeStructInfo(Id = 4292261190u)]
	public class AggregatedLicenseInfo : EkaStruct, IUnknownStruct
	{
		internal AggregatedLicenseInfo(IStructHolder holder) : base(holder, 4292261190u)
		{
		}
		internal unsafe AggregatedLicenseInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 4292261190u)
		{
		}
		protected unsafe AggregatedLicenseInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected AggregatedLicenseInfo(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Types the base's native address as the aggregated layout.
		/// </summary>
		internal unsafe ucp.marketplace.AggregatedLicenseInfo* NativeAggregatedLicenseInfoPointer()
		{
			return (ucp.marketplace.AggregatedLicenseInfo*)GetNativeValue();
		}
		/// <summary>
		/// Each get returns a new UcpLicenseInfoList over the same native list, so separate calls
		/// yield distinct wrapper objects over shared data.
		/// </summary>
		public unsafe IList<LicenseInfo> Licenses
		{
			get
			{
				void* ptr = GetNativeValue();
				// The field reference pairs the wrapper's holder with the list address at offset
				// zero, tying the list view to the same holder that owns this struct.
				UcpLicenseInfoList result = new UcpLicenseInfoList(new StructHolderFieldReference(m_holder, ptr));
				GC.KeepAlive(this);
				return result;
			}
		}
		/// <summary>
		/// Null or another type returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			AggregatedLicenseInfo rhl = obj as AggregatedLicenseInfo;
			if (rhl == null)
			{
				return false;
			}
			bool result;
			// SequenceEqual checks count and order. Two empty lists are equal, and lists [A, B]
			// and [B, A] are not, even when the entries are identical.
			if (!Enumerable.SequenceEqual<LicenseInfo>(Licenses, rhl.Licenses))
			{
				result = false;
			}
			else
			{
				result = true;
			}

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
                
		}
	}
}
