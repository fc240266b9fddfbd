using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    /// <summary>
    /// The localized product name record the UCP facade hands its name event. Written from its callers (the struct
    /// factory's (holder, pointer) case and ILocalizedProductNameProviderEvent), which read no field; the id is the one
    /// the factory gives it.
    /// </summary>
    [NativeStructInfo(Id = 839684530U)]
    public class LocalizedProductNameInfo : EkaStruct, IUnknownStruct
    {
        internal LocalizedProductNameInfo(IStructHolder holder) : base(holder, 839684530U)
        {
        }

        internal unsafe LocalizedProductNameInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 839684530U)
        {
        }

        protected unsafe LocalizedProductNameInfo(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
        }

        protected LocalizedProductNameInfo(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    }
}
