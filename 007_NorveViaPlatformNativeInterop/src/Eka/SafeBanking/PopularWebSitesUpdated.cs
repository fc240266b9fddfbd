/*
 * Wraps a native popular-web-sites-updated record that exposes no compared fields here, so only
 * its type decides equality.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
{
    [NativeStructInfo(Id = 583731223u)]
    public class PopularWebSitesUpdated : EkaStruct, IUnknownStruct
    {
        internal PopularWebSitesUpdated(IStructHolder holder)
            : base(holder, 583731223u)
        {
        }

        internal unsafe PopularWebSitesUpdated(IStructHolder owner, void* pointer)
            : base(owner, pointer, 583731223u)
        {
        }

        protected unsafe PopularWebSitesUpdated(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PopularWebSitesUpdated(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe safe_banking.PopularWebSitesUpdated* GetPopularWebSitesPointer()
        {
            return (safe_banking.PopularWebSitesUpdated*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // No field is compared, so any two instances are equal. The is test also accepts
            // instances of derived types.
            if (!(obj is PopularWebSitesUpdated))
            {
                return false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            // Reached for every non-null instance of this type or a derived type.
            return true;
        }
    }
}
