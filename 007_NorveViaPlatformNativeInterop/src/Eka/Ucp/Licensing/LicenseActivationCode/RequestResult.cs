using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode
{
    /// <summary>
    /// The result record that the native requester hands to IRequestCallback when the request
    /// completes; the construct factory wraps it by this id. Its callers read no field of it.
    /// </summary>
    [NativeStructInfo(Id = 2539138688U)]
    public class RequestResult : EkaStruct, IUnknownStruct
    {
        internal RequestResult(IStructHolder holder) : base(holder, 2539138688U)
        {
        }

        internal unsafe RequestResult(IStructHolder owner, void* pointer) : base(owner, pointer, 2539138688U)
        {
        }

        protected unsafe RequestResult(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
        }

        protected RequestResult(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    }
}
