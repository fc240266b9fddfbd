/*
 * Wraps a native banned-host record for the intrusion detection system. Ip turns the native
 * optional address into an Option of IPAddress. Equals compares Ip, Time and ExpireTime.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Initializers;
using NorveVia.Platform.NativeInterop.Eka.Utils.TypeConverters;

// Never edit this file. This file was generated automatically.
#nullable enable
#pragma warning disable CA1031
#pragma warning disable CS1591

namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem
{
    [NativeStructInfo(Id = 2872340780)]
    public partial class BannedHost : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use the attribute's id; the protected overloads take one from
        /// a subclass.
        /// </summary>
        internal BannedHost(IStructHolder holder) : base(holder, 2872340780)
        {
        }

        internal unsafe BannedHost(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2872340780)
        {
        }

        protected unsafe BannedHost(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected BannedHost(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the wrapped address to the native BannedHost layout; nothing is copied.
        /// </summary>
        internal unsafe system_interceptors.intrusion_detection_system.BannedHost* ToBannedHostNativePointer()
        {
            return (system_interceptors.intrusion_detection_system.BannedHost*)GetNativeValue();
        }

        public unsafe Option<System.Net.IPAddress> Ip {
            get {
                // Module1.ReadOptionalIpAddress reads the struct's address as a Record35 and
                // returns an Option. The property has no setter, so the address cannot be changed
                // through it.
                var ret = GetNativeValue(); var result = Module1.ReadOptionalIpAddress((Record35*)ret); System.GC.KeepAlive(this); return result;
            }
            
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as BannedHost;
            if (other == null)
            {
                return false;
            }

            // Ip is compared with Option's == operator. Time and ExpireTime are compared only when
            // the addresses match.
            var result = Ip == other.Ip && Time == other.Time && ExpireTime == other.ExpireTime;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
