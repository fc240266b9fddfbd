/*
 * Wraps the request and response structs of a cloud balloon exchange. The request exposes no
 * field, so any two requests compare equal. The response exposes a single Snooze flag stored in
 * the first byte of its native memory, and two responses are equal when their flags match. Both
 * types pass the id from their NativeStructInfo attribute to EkaStruct.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration
{
    [NativeStructInfo(Id = 1650118595u)]
    public class KesCloudBalloonRequest : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The protected overloads below let a derived type pass its own id instead of the one in
        /// the attribute.
        /// </summary>
        internal KesCloudBalloonRequest(IStructHolder holder)
            : base(holder, 1650118595u)
        {
        }

        internal unsafe KesCloudBalloonRequest(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1650118595u)
        {
        }

        protected unsafe KesCloudBalloonRequest(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected KesCloudBalloonRequest(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product.kart.kes_migration.KesCloudBalloonRequest* v()
        {
            return (product.kart.kes_migration.KesCloudBalloonRequest*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // No native data is compared: any non-null KesCloudBalloonRequest, or an instance of a
            // derived type, is equal.
            if (!(obj is KesCloudBalloonRequest))
            {
                return false;
            }
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return true;
        }
    }
    [NativeStructInfo(Id = 1560271716u)]
    public class KesCloudBalloonResponse : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal KesCloudBalloonResponse(IStructHolder holder)
            : base(holder, 1560271716u)
        {
        }

        internal unsafe KesCloudBalloonResponse(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1560271716u)
        {
        }

        protected unsafe KesCloudBalloonResponse(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected KesCloudBalloonResponse(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the typed pointer without KeepAlive, so the caller must keep this wrapper
        /// reachable while using it.
        /// </summary>
        internal unsafe product.kart.kes_migration.KesCloudBalloonResponse* v()
        {
            return (product.kart.kes_migration.KesCloudBalloonResponse*)GetNativeValue();
        }

        public unsafe bool Snooze
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Any nonzero first byte reads as true, so a stored value of 2 also gives true;
                // the setter writes a bool to that same byte.
                bool result = *(byte*)GetNativeValue() != 0;
                global::System.GC.KeepAlive(this);
                return result;
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                *(bool*)GetNativeValue() = value;
                global::System.GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            bool num;
            if (!(obj is KesCloudBalloonResponse kesCloudBalloonResponse))
            {
                return false;
            }
            // Snooze is read fresh from both native structs, so two responses whose first bytes
            // are 1 and 2 compare equal.
            if (Snooze == kesCloudBalloonResponse.Snooze)
            {
                num = true;
            }
            else
            {
                num = false;
            }
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return num;
        }
    }
}
