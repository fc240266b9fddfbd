/*
 * Wraps the native EvcDomains SSL settings struct, giving in-place access to its flag and a value
 * comparison of two instances.
 */
using System;
using NorveVia.UI.Framework.Services.Localization;
using NorveVia.Platform.NativeInterop.Details;
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.EvcDomains
{
    [NativeStructInfo(Id = 3291229697)]
    public partial class Settings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Each constructor forwards to the base either the attribute's identifier or one supplied
        /// by a subclass.
        /// </summary>
        internal Settings(IStructHolder holder) : base(holder, 3291229697)
        {
        }

        internal unsafe Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 3291229697)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe global::traffic_processing.protocollers.ssl.evc_domains.Settings* ToNativePointer()
        {
            return (global::traffic_processing.protocollers.ssl.evc_domains.Settings*)GetNativeValue();
        }

        public unsafe bool DecodeProhibited
        {
            // DecodeProhibited is the struct's first byte, and get and set touch native memory
            // directly, so a change is seen by any other wrapper over the same pointer.
            get => *(bool*)GetNativeValue();
            set => *(bool*)GetNativeValue() = value;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var ss = obj as Settings;
            if (ss == null)
                return false;
            // Only two fields decide equality, and a null or non-Settings argument returns false
            // before either field is read.
            var ret = DecodeProhibited == ss.DecodeProhibited && MaxDomainListSize == ss.MaxDomainListSize;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }
}
#pragma warning restore 1591
