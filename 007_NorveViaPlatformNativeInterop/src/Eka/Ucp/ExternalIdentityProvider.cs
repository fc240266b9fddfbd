// Moved unchanged out of the left-out NorveVia.Platform.NativeInterop.Eka.Ucp.GeneratedNative.cs (its other
// records stand in 054's StructParams.cs); its texts are read through NativeHelpers.c_str.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp {
    /// <summary>
    /// Wraps one external identity provider: its id, status and OIDC authorize URL.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2671014826u)]
    public class ExternalIdentityProvider : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal ExternalIdentityProvider(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : 
                base(holder, 2671014826u) {
        }
        
        internal unsafe ExternalIdentityProvider(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : 
                base(owner, pointer, 2671014826u) {
        }
        
        protected unsafe ExternalIdentityProvider(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id) {
        }
        
        protected ExternalIdentityProvider(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : 
                base(holder, id) {
        }
        
        internal unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.ExternalIdentityProvider* GetNative() {
            return ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.ExternalIdentityProvider*)(this.m_holder.GetValue()));
        }
        
        public unsafe string Id {
            get {
                eka.types.string16_t* text = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.ExternalIdentityProvider*)(this.m_holder.GetValue()))->Id;
                string result = new string(NorveVia.Platform.NativeInterop.Details.NativeHelpers.c_str((long*)text));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe ExternalIdentityProviderStatus Status {
            get {
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.ExternalIdentityProvider* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.ExternalIdentityProvider*)(this.m_holder.GetValue()));
                // The enum value is copied straight from native memory, so a value outside the
                // named members passes through unchanged.
                NorveVia.Platform.NativeInterop.Eka.Ucp.ExternalIdentityProviderStatus result = native->Status;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
            set {
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.ExternalIdentityProvider* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.ExternalIdentityProvider*)(this.m_holder.GetValue()));
                native->Status = value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }
        
        public unsafe string OidcAuthorizeUrl {
            get {
                eka.types.uri_t* text = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.ExternalIdentityProvider*)(this.m_holder.GetValue()))->OidcAuthorizeUrl;
                string result = new string(NorveVia.Platform.NativeInterop.Details.NativeHelpers.c_str((long*)text));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            bool result = false;
            if ((obj == null)) {
                return false;
            }
            ExternalIdentityProvider other = (obj as ExternalIdentityProvider);
            if ((other == null)) {
                return false;
            }
            string thisId = this.Id;
            string otherId = other.Id;
            // Id and Status are checked first; the URL is read only when both match.
            if (((thisId == otherId) 
                            && (this.Status == other.Status))) {
                string thisUrl = this.OidcAuthorizeUrl;
                string otherUrl = other.OidcAuthorizeUrl;
                if ((thisUrl == otherUrl)) {
                    result = true;
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
