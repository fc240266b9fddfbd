// The Zalsalio product's licence record, as 052's premium congratulation dialog reads it from the host's licence
// manager (only the product status it reads). Id: CRC-32 of the dotted native name zalsalio.bl.LicenseInfo.
// Inferred layout (no native layout is here): the product status at 0. ProductStatus holds only the member
// the dialog names; its value is inferred (counted from zero).
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl
{
    public enum ProductStatus : uint
    {
        PS_Disabled = 0
    }

    [NativeStructInfo(Id = 920474482u)]
    public class LicenseInfo : EkaStruct, IUnknownStruct
    {
        internal LicenseInfo(IStructHolder holder) : base(holder, 920474482u)
        {
        }

        internal unsafe LicenseInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 920474482u)
        {
        }

        public unsafe ProductStatus ProductStatus
        {
            get
            {
                var result = (ProductStatus)(*(uint*)m_holder.GetValue()); GC.KeepAlive(this); return result;
            }
        }
    }
}
