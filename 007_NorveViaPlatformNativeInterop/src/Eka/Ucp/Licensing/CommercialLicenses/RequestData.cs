using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses
{
    /// <summary>
    /// The parameters record that IRequester.PerformRequest passes to the native requester; the construct factory wraps it by this id (ContructFactory.cs). Its callers read no field of it.
    /// </summary>
    [NativeStructInfo(Id = 2407732910U)]
    public class RequestData : EkaStruct, IUnknownStruct
    {
        internal RequestData(IStructHolder holder) : base(holder, 2407732910U)
        {
        }

        internal unsafe RequestData(IStructHolder owner, void* pointer) : base(owner, pointer, 2407732910U)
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
