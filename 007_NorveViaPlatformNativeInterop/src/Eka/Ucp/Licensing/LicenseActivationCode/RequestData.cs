using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode
{
    /// <summary>
    /// The parameters record that IRequester.PerformRequest passes to the native requester; the construct factory wraps it by this id (ContructFactory.cs). Its callers read no field of it.
    /// </summary>
    [NativeStructInfo(Id = 3502379837U)]
    public class RequestData : EkaStruct, IUnknownStruct
    {
        internal RequestData(IStructHolder holder) : base(holder, 3502379837U)
        {
        }

        internal unsafe RequestData(IStructHolder owner, void* pointer) : base(owner, pointer, 3502379837U)
        {
        }

        protected unsafe RequestData(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
        }

        protected RequestData(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    }
}
