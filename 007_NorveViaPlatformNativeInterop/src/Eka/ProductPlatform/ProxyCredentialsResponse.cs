namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    // Moved unchanged out of the left-out kl_directives.cs; the public constructor, the Credentials
    // setter and DoSaveProxyCredentials (which its Equals reads), that the proxy credentials request
    // handler sets, are added. Layout inferred from the callers: the credentials at 0 (a 32-byte text
    // and a 32-byte vector), the save flag one byte at 64.
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 274668224u)]
    public partial class ProxyCredentialsResponse : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        public ProxyCredentialsResponse()
            : this(NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(274668224u))
        {
        }
        internal ProxyCredentialsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 274668224u)
        {
        }
        internal unsafe ProxyCredentialsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 274668224u)
        {
        }
        protected unsafe ProxyCredentialsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected ProxyCredentialsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        /// <summary>
        /// Returns the raw native address typed for direct field access; it is valid only while the
        /// holder keeps the memory alive.
        /// </summary>
        internal unsafe product_platform.ProxyCredentialsResponse* GetNativePointer() {
            return (product_platform.ProxyCredentialsResponse*)GetNativeValue();
        }
        public unsafe ProxyCredentials Credentials {
            get {
                // The nested wrapper is built over this record's own native address with the same
                // holder, so it reads and writes the live memory rather than a copy; it stays
                // valid only while that holder keeps the memory alive.
                product_platform.ProxyCredentialsResponse* native = (product_platform.ProxyCredentialsResponse*)GetNativeValue();
                var result = new ProxyCredentials(m_holder, native);
                // KeepAlive stops the collector from finalizing this wrapper, and freeing the
                // native memory behind it, while the raw pointer above is still in use.
                System.GC.KeepAlive(this);
                return result;
            }
            set {
                // The native copy fills this record's own credentials from the given ones.
                Module1.CopyProxyCredentials((product_platform.ProxyCredentials*)GetNativeValue(), value.NativeCredentialsPointer());
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }
        public unsafe bool DoSaveProxyCredentials {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                bool native = *((byte*)GetNativeValue() + 64) != 0;
                System.GC.KeepAlive(this);
                return native;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                *((byte*)GetNativeValue() + 64) = value ? (byte)1 : (byte)0;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            // A null argument is never equal, so Equals never throws for null input.
            if (obj == null) {
                return false;
            }
            // The "as" cast turns any other type, including an unrelated native struct, into null,
            // which gives false instead of an invalid cast.
            var other = obj as ProxyCredentialsResponse;
            if (other == null) {
                return false;
            }
            // Two responses are equal only when both the nested credentials and the save flag
            // match; the nested comparison runs first and the && stops early on a mismatch.
            var result = Credentials.Equals(other.Credentials) && DoSaveProxyCredentials == other.DoSaveProxyCredentials;
            // Both objects must outlive every native read made by the comparison; the final
            // KeepAlive marks the end of the range in which this wrapper must stay reachable.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
