/*
 * Wraps a native module-signature record so managed code can read and write it in place. Each
 * access goes through GetNativeValue and is followed by GC.KeepAlive, and Equals compares four
 * signature fields by value.
 */
using System;
using NorveVia.UI.Framework.Services.Localization;
using NorveVia.Platform.NativeInterop.Details;
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl
{
    [NativeStructInfo(Id = 2556292414)]
    public partial class ModuleSignatureInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Both internal constructors give the base the same identifier that the attribute carries,
        /// and the protected pair lets a subclass supply its own.
        /// </summary>
        internal ModuleSignatureInfo(IStructHolder holder) : base(holder, 2556292414)
        {
        }

        internal unsafe ModuleSignatureInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2556292414)
        {
        }

        protected unsafe ModuleSignatureInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ModuleSignatureInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe global::app_ctrl.ModuleSignatureInfo* ToNativePointer()
        {
            return (global::app_ctrl.ModuleSignatureInfo*)GetNativeValue();
        }

        public unsafe uint TrustFlags
        {
            get
            {
                // The flags are the first four bytes of the native struct. They are read as int
                // and reinterpreted as uint, so a stored -1 comes back as 4294967295.
                var ret = (uint)*(int*)GetNativeValue();
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var ss = obj as ModuleSignatureInfo;
            if (ss == null)
                return false;
            // The && chain stops at the first mismatch, so a differing TrustFlags ends the check
            // before SignedTime or the signer names are read.
            var ret = TrustFlags == ss.TrustFlags && SignedTime == ss.SignedTime && SignerCommonName == ss.SignerCommonName && SignerOrganization == ss.SignerOrganization;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }
}
#pragma warning restore 1591
