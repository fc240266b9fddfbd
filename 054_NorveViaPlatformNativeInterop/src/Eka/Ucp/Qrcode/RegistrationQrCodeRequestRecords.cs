using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode
{
    /// <summary>
    /// A fetched registration QR code: the side length, the code's lifetime in seconds and the
    /// image bytes row by row (055's QR callback reads them). The construct factory wraps it by this
    /// id (ContructFactory.cs). Inferred layout (no native layout is here): the two 4-byte counts at
    /// 0 and 4, the byte vector at 8.
    /// </summary>
    [NativeStructInfo(Id = 651972484u)]
    public class RegistrationQrCodeRequestResult : EkaStruct, IUnknownStruct
    {
        internal RegistrationQrCodeRequestResult(IStructHolder holder)
            : base(holder, 651972484u)
        {
        }

        internal unsafe RegistrationQrCodeRequestResult(IStructHolder owner, void* pointer)
            : base(owner, pointer, 651972484u)
        {
        }

        public uint ImageSize
        {
            get { uint result = m_holder.Read<uint>(0, 4); GC.KeepAlive(this); return result; }
        }

        public uint LifeTimeInSeconds
        {
            get { uint result = m_holder.Read<uint>(4, 4); GC.KeepAlive(this); return result; }
        }

        public unsafe IList<byte> Image
        {
            get
            {
                ByteVectorWrapper result = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    /// <summary>
    /// The details of a failed QR code request (nothing reads a field of it; 055 makes an empty one
    /// for a short image). The construct factory wraps it by this id (ContructFactory.cs).
    /// </summary>
    [NativeStructInfo(Id = 1593561433u)]
    public class RegistrationQrCodeRequestError : EkaStruct, IUnknownStruct
    {
        public RegistrationQrCodeRequestError()
        {
        }

        internal RegistrationQrCodeRequestError(IStructHolder holder)
            : base(holder, 1593561433u)
        {
        }

        internal unsafe RegistrationQrCodeRequestError(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1593561433u)
        {
        }
    }
}
