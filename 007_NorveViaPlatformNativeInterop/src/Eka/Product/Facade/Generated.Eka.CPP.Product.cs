// NorveVia.Platform.NativeInterop.Eka.Product.Facade
namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
#nullable enable

    using System;
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 1882142111)]
    public partial class CloudXdrInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors tag the wrapper with 1882142111, the NativeStructInfo Id of
        /// CloudXdrInfo.
        /// </summary>
        internal CloudXdrInfo(IStructHolder holder) : base(holder, 1882142111) { }

        internal unsafe CloudXdrInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 1882142111) { }

        protected unsafe CloudXdrInfo(IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id) { }

        protected CloudXdrInfo(IStructHolder holder, System.UInt32 id) : base(holder, id) { }

        internal unsafe global::product.facade.CloudXdrInfo* GetNativePointer() { return (global::product.facade.CloudXdrInfo*)GetNativeValue(); }

        public unsafe string ResponseEndpoint
        {
            // Reads the native char buffer through Module1.ReadNativeChars and copies it into a
            // new managed string on each access. The property has no setter.
            get { var value_ = (global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue(); try { var __result__ = new string(Module1.ReadNativeChars(value_)); return __result__; } finally { System.GC.KeepAlive(this); } }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            {
                if (obj is null)
                {
                    return false;
                }
            };
            if (!(obj is CloudXdrInfo other_struct))
            {
                return false;
            }
            {
                // The endpoint strings compare by value. The tunnel and certificate members are
                // cast to object, so each call binds to Equals(object) rather than any typed
                // overload. The chain stops at the first mismatch.
                var result__ = ResponseEndpoint == other_struct.ResponseEndpoint && TelemetryEndpoint == other_struct.TelemetryEndpoint && ResponseTunnel.Equals((object)other_struct.ResponseTunnel) && TelemetryTunnel.Equals((object)other_struct.TelemetryTunnel) && ClientCertificate.Equals((object)other_struct.ClientCertificate);
                // Keeps both wrappers reachable until every native read in the comparison is done.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result__;
            };
        }
    }

}
