/*
 * Wraps a native blob-info struct as a managed EkaStruct. It exposes a status held as a 32-bit
 * int, and compares instances by status, nested LicenseInfo and the IgnoreKpsn flag.
 */
using System;
using System.ComponentModel;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr
{
	[Details.NativeStructInfo(Id = 0x2eca5951)]
	public partial class BlobInfo : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal BlobInfo(Details.IStructHolder holder)
			: base(holder, 0x2eca5951)
		{
		}

		internal unsafe BlobInfo(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0x2eca5951)
		{
		}

		protected unsafe BlobInfo(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected BlobInfo(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe product.component.mdr.BlobInfo* ToNativeBlobInfo()
		{
			return (product.component.mdr.BlobInfo*)GetNativeValue();
		}

		public unsafe BlobStatus Status
		{
			get
			{
				// The native int becomes BlobStatus by a plain cast, so values not named in the
				// enum pass through unchanged rather than failing.
				int num = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (BlobStatus)num;
			}
			set
			{
				*(int*)GetNativeValue() = (int)value;
				GC.KeepAlive(this);
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			BlobInfo blobInfo = obj as BlobInfo;
			if ((object)blobInfo == null)
			{
				return false;
			}
			// LicenseInfo is compared with LicenseInfo.Equals, so its date, version and
			// description must also match for two blob infos to be equal.
			bool result = ((Status == blobInfo.Status && LicenseInfo.Equals(blobInfo.LicenseInfo) && IgnoreKpsn == blobInfo.IgnoreKpsn) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
}
