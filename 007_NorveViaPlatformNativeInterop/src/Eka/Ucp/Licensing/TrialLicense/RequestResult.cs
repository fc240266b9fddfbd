using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense
{
    /// <summary>
    /// The result record that the native requester hands to IRequestCallback when the request
    /// completes; the construct factory wraps it by this id. Its callers read no field of it.
    /// </summary>
    [NativeStructInfo(Id = 1510924173U)]
    public class RequestResult : EkaStruct, IUnknownStruct
    {
        internal RequestResult(IStructHolder holder) : base(holder, 1510924173U)
        {
        }

        internal unsafe RequestResult(IStructHolder owner, void* pointer) : base(owner, pointer, 1510924173U)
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
