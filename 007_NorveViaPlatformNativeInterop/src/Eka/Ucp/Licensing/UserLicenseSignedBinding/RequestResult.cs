using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding
{
    /// <summary>
    /// The result record that the native requester hands to IRequestCallback when the binding request completes; the construct factory wraps it by this id (ContructFactory.cs). Its callers read no field of it.
    /// </summary>
    [NativeStructInfo(Id = 3478990901U)]
    public class RequestResult : EkaStruct, IUnknownStruct
    {
        internal RequestResult(IStructHolder holder) : base(holder, 3478990901U)
        {
        }

        internal unsafe RequestResult(IStructHolder owner, void* pointer) : base(owner, pointer, 3478990901U)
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
