using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode
{
    /// <summary>
    /// The parameters that IQrCodeRequester.PerformRegistrationQrCodeRequest passes to the native
    /// requester: the action item that the registration link carries (the share-licence page's QR
    /// retriever sets it). Inferred layout (no native layout or construct-factory id is here): the
    /// string at 0. A new record is made by the native product.
    /// </summary>
    [NativeStructInfo]
    public class RegistrationQrCodeRequestData : EkaStruct, IUnknownStruct
    {
        public RegistrationQrCodeRequestData()
        {
        }

        public unsafe string ActItem
        {
            get
            {
                string result = new string(EkaLib.GetStringChars((eka.types.string_t*)m_holder.GetValue()));
                GC.KeepAlive(this);
                return result;
            }
            set { m_holder.SetString(value, 0, 32); GC.KeepAlive(this); }
        }
    }
}
