/*
 * Wraps a native license-info struct as a managed EkaStruct with a fixed type id. It exposes the
 * expiration date converted from a native datetime_t, and overrides Equals to compare the date,
 * the version and the user description.
 */
using System;
using System.ComponentModel;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr
{
	[Details.NativeStructInfo(Id = 0x011180e0)]
	public partial class LicenseInfo : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal LicenseInfo(Details.IStructHolder holder)
			: base(holder, 0x011180e0)
		{
		}

		internal unsafe LicenseInfo(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0x011180e0)
		{
		}

		protected unsafe LicenseInfo(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected LicenseInfo(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe product.component.mdr.LicenseInfo* ToNativeLicenseInfo()
		{
			return (product.component.mdr.LicenseInfo*)GetNativeValue();
		}

		/// <summary>
		/// The getter reads a datetime_t at the struct's address and converts it with
		/// Module1.FromUnixSeconds. GC.KeepAlive then holds the wrapper until that read is done.
		/// </summary>
		public unsafe DateTime /* datetime_t */ ExpirationDate
		{
			get
			{
				product.component.mdr.LicenseInfo* value = (product.component.mdr.LicenseInfo*)GetNativeValue();
				datetime_t value2 = *(datetime_t*)value;
				DateTime result = Module1.FromUnixSeconds(value2);
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			LicenseInfo licenseInfo = obj as LicenseInfo;
			if ((object)licenseInfo == null)
			{
				return false;
			}
			// Null and other types give false. Otherwise the date is compared by ticks, then
			// Version and UserDescription with ==, stopping at the first field that differs.
			bool result = ((ExpirationDate == licenseInfo.ExpirationDate && Version == licenseInfo.Version && UserDescription == licenseInfo.UserDescription) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
}
