/*
 * Exposes a native DNS-processing settings struct as a managed object whose properties read and
 * write its memory directly. Its Equals decides whether two settings blocks match field by field,
 * lists included.
 */
using System;
using System.Linq;
using NorveVia.UI.Framework.Services.Localization;
using NorveVia.Platform.NativeInterop.Details;
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns
{
    [NativeStructInfo(Id = 3578742498)]
    public partial class Settings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The holder-only constructor and the owner-plus-pointer constructor both tag the base
        /// with the attribute's identifier, and the protected overloads take the identifier from a
        /// subclass.
        /// </summary>
        internal Settings(IStructHolder holder) : base(holder, 3578742498)
        {
        }

        internal unsafe Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 3578742498)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe global::traffic_processing.protocollers.dns.Settings* ToNativePointer()
        {
            return (global::traffic_processing.protocollers.dns.Settings*)GetNativeValue();
        }

        public unsafe bool BreakOnError
        {
            // The flag occupies the first byte of the native struct, and the setter writes
            // straight into it.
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
            // The URL and port lists use SequenceEqual, which is order-sensitive, so ports 53 and
            // 853 in swapped order make two settings unequal. The && chain also stops at the first
            // mismatch, leaving the later fields unread.
            var ret = BreakOnError == ss.BreakOnError
                && DohEnable == ss.DohEnable
                && DohUrls.SequenceEqual(ss.DohUrls)
                && TcpEnableOnAllPorts == ss.TcpEnableOnAllPorts
                && TcpAdditionalPorts.SequenceEqual(ss.TcpAdditionalPorts)
                && TcpHoldingDetectForStandardPorts == ss.TcpHoldingDetectForStandardPorts
                && TcpSignatureDetectorMode == ss.TcpSignatureDetectorMode
                && UdpEnableOnAllPorts == ss.UdpEnableOnAllPorts
                && UdpAdditionalPorts.SequenceEqual(ss.UdpAdditionalPorts);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }
}
#pragma warning restore 1591
