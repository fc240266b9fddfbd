/*
 * Wraps a native connection-interceptor structure registered under id 186231681. RemoteEndpoint is
 * read from offset 0 as an optional IPEndPoint. Two instances compare by remote endpoint, then by
 * local endpoint.
 */
using System;
using System.Net;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ConnectionInterceptor
{
    [NativeStructInfo(Id = 186231681)]
    public partial class IpEndpointPair  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// Passes the attribute's id; derived wrappers use the protected overloads to pass their
        /// own.
        /// </summary>
        internal IpEndpointPair(IStructHolder holder) : base(holder, 186231681) {
        }

        
        internal unsafe IpEndpointPair(IStructHolder owner, void* pointer) : base(owner, pointer, 186231681) {
        }

        
        protected unsafe IpEndpointPair(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected IpEndpointPair(IStructHolder holder, uint id) : base(holder, id) {
        }

        internal unsafe system_interceptors.connection_interceptor.IpEndpointPair* AsNativePointer() {
            return (system_interceptors.connection_interceptor.IpEndpointPair*)base.GetNativeValue();
        }

        public unsafe _jk.Optional.Option<System.Net.IPEndPoint> RemoteEndpoint {
            get {
                // The struct start is handed to Module1.ReadIpEndpoint as an endpoint layout, so
                // RemoteEndpoint occupies offset 0 and is read again on every access.
                _jk.Optional.Option<System.Net.IPEndPoint> retVal = Module1.ReadIpEndpoint(((NativeLayouts.ip_endpoint_t*)(this.GetNativeValue())));
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            IpEndpointPair cast = (obj as IpEndpointPair);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            _jk.Optional.Option<System.Net.IPEndPoint> right1;
            // Equality uses the == defined for the Option type; LocalEndpoint is read from either
            // side only when the remote endpoints already match.
            _jk.Optional.Option<System.Net.IPEndPoint> right0 = cast.RemoteEndpoint;
            if ((this.RemoteEndpoint == right0)) {
                right1 = cast.LocalEndpoint;
                if ((this.LocalEndpoint == right1)) {
                    retVal = true;
                }
                else {
                    retVal = false;
                }
            }
            else {
                retVal = false;
            }
            // Holds both wrappers reachable until all endpoint reads above have completed.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
