using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    /// <summary>
    /// Wraps the details of a credentials error. The callbacks only log it, so it reads no field.
    /// </summary>
    [NativeStructInfo(Id = 1421492953u)]
    public class CredentialsErrorParams : EkaStruct, IUnknownStruct
    {
        internal CredentialsErrorParams(IStructHolder holder) : base(holder, 1421492953u) {}

        internal unsafe CredentialsErrorParams(IStructHolder owner, void* pointer) : base(owner, pointer, 1421492953u) {}

        protected unsafe CredentialsErrorParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected CredentialsErrorParams(IStructHolder holder, uint id) : base(holder, id) {}
    }
}
