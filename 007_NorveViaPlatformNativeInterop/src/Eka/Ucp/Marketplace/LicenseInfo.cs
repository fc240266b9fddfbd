/*
 * Wraps one native license record whose first four bytes hold ServiceId as a live read-write
 * property. The partial class supplies the remaining members compared in Equals.
 * AggregatedLicenseInfo compares its lists entry by entry using this Equals.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace
{
	[NativeStructInfo(Id = 4278133549u)]
	public partial class LicenseInfo : EkaStruct, IUnknownStruct
	{
		internal LicenseInfo(IStructHolder holder) : base(holder, 4278133549u)
		{
		}
		internal unsafe LicenseInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 4278133549u)
		{
		}
		protected unsafe LicenseInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected LicenseInfo(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Returns the base's native address typed as the license layout.
		/// </summary>
		internal unsafe ucp.marketplace.LicenseInfo* NativeLicenseInfoPointer()
		{
			return (ucp.marketplace.LicenseInfo*)GetNativeValue();
		}
		/// <summary>
		/// Reads and writes offset zero of native memory directly, with no cached managed copy.
		/// </summary>
		public unsafe uint ServiceId
		{
			get
			{
				// The stored int is reinterpreted as uint, so a native -1 reads as 4294967295 and
				// an unchecked set writes the same bits back.
				int result = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (uint)result;
			}
			set
			{
				*(int*)GetNativeValue() = (int)value;
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Null or another type returns false. Otherwise four members decide the result.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			LicenseInfo rhl = obj as LicenseInfo;
			if (rhl == null)
			{
				return false;
			}
			bool result;
			// The `||` stops at the first difference. With ServiceId 7 against 8, the other three
			// members are never read and the result is false.
			if (ServiceId != rhl.ServiceId || HasServiceCompatibleNotExpiredByPeriodsLicense != rhl.HasServiceCompatibleNotExpiredByPeriodsLicense || CalculatedLicenseExpirationDate != rhl.CalculatedLicenseExpirationDate || ServiceSuitableActivationLicenseId != rhl.ServiceSuitableActivationLicenseId)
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
