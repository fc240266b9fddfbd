using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    /// <summary>
    /// Wraps the authentication a finished sign-in or sign-up session hands back: the UIS token
    /// string at 0 (inferred: the callbacks read only the token). The id is the one ContructFactory
    /// builds it for.
    /// </summary>
    [NativeStructInfo(Id = 1688919001u)]
    public class UserAuthentication : EkaStruct, IUnknownStruct
    {
        internal UserAuthentication(IStructHolder holder) : base(holder, 1688919001u) {}

        internal unsafe UserAuthentication(IStructHolder owner, void* pointer) : base(owner, pointer, 1688919001u) {}

        protected unsafe UserAuthentication(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected UserAuthentication(IStructHolder holder, uint id) : base(holder, id) {}

        public string UisToken
        {
            get
            {
                string result = m_holder.GetString(0, 32, 0);
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
