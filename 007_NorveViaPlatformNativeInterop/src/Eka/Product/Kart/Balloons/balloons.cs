/*
 * Wraps three native balloon structs, a rate-us request, a rate-us response and a
 * new-version-installed request, none of which exposes any field here. Each wrapper is created
 * either from an IStructHolder alone or from an owner plus an existing native pointer, and passes
 * the id from its NativeStructInfo attribute to EkaStruct. Because no field can differ, equality
 * for each type depends only on the runtime type of the other object.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons
{
    [Details.NativeStructInfo(Id = 2082167283u)]
    public class RateUsRequest : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Holder-only constructor; the overload below takes an owner and a pointer to native
        /// memory that already exists, and the protected pair lets a derived type pass its own id.
        /// </summary>
        internal RateUsRequest(Details.IStructHolder holder)
            : base(holder, 2082167283u)
        {
        }

        internal unsafe RateUsRequest(Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2082167283u)
        {
        }

        protected unsafe RateUsRequest(Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected RateUsRequest(Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the typed native pointer without KeepAlive, so the caller must keep this wrapper
        /// reachable while using it.
        /// </summary>
        internal unsafe product.kart.balloons.RateUsRequest* v()
        {
            return (product.kart.balloons.RateUsRequest*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Any non-null object that is a RateUsRequest, including an instance of a derived
            // type, compares equal; the native memory is never read.
            if (!(obj is RateUsRequest))
            {
                return false;
            }
            // Keeps both wrappers reachable to the end of the comparison, following the same
            // pattern as the Equals methods that read fields.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return true;
        }
    }
    [Details.NativeStructInfo(Id = 2050533982u)]
    public class RateUsResponse : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal RateUsResponse(Details.IStructHolder holder)
            : base(holder, 2050533982u)
        {
        }

        internal unsafe RateUsResponse(Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2050533982u)
        {
        }

        protected unsafe RateUsResponse(Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected RateUsResponse(Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product.kart.balloons.RateUsResponse* v()
        {
            return (product.kart.balloons.RateUsResponse*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Same rule as RateUsRequest: for example, two RateUsResponse wrappers over different
            // native pointers still return true.
            if (!(obj is RateUsResponse))
            {
                return false;
            }
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return true;
        }
    }
    [Details.NativeStructInfo(Id = 3252378798u)]
    public class NewVersionInstalledRequest : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal NewVersionInstalledRequest(Details.IStructHolder holder)
            : base(holder, 3252378798u)
        {
        }

        internal unsafe NewVersionInstalledRequest(Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3252378798u)
        {
        }

        protected unsafe NewVersionInstalledRequest(Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected NewVersionInstalledRequest(Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product.kart.balloons.NewVersionInstalledRequest* v()
        {
            return (product.kart.balloons.NewVersionInstalledRequest*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Returns true for any NewVersionInstalledRequest, and false for null or for a
            // RateUsRequest.
            if (!(obj is NewVersionInstalledRequest))
            {
                return false;
            }
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return true;
        }
    }
}
