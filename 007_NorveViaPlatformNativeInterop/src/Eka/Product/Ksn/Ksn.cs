// Moved unchanged out of the left-out kl_directives.cs (the KSN agreement records that IKsnAgreementProvider
// fills); Ksn takes the public constructor its callers use. Their fields are in Ksn.Fields.cs.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksn {
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2465960814u)]
    public partial class AgreementIds : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal AgreementIds(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2465960814u)
        {
        }
        internal unsafe AgreementIds(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2465960814u)
        {
        }
        protected unsafe AgreementIds(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected AgreementIds(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe product.ksn.AgreementIds* GetNativePointer() {
            return (product.ksn.AgreementIds*)GetNativeValue();
        }
        public unsafe string SupportedByPlugin {
            get {
                // The text is copied into a new managed string, so later changes to the native
                // buffer do not show up in a string already returned.
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                System.GC.KeepAlive(this);
                return result;
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as AgreementIds;
            if (other == null) {
                return false;
            }
            // Strings are compared by ordinal content through the == operator, so two separately
            // read copies of the same text compare equal.
            var result = this.SupportedByPlugin == other.SupportedByPlugin && Requests == other.Requests && Statistics == other.Statistics;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 29129934u)]
    public partial class Agreement : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal Agreement(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 29129934u)
        {
        }
        internal unsafe Agreement(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 29129934u)
        {
        }
        protected unsafe Agreement(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected Agreement(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe product.ksn.Agreement* GetNativePointer() {
            return (product.ksn.Agreement*)GetNativeValue();
        }
        public unsafe string Localization {
            get {
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                System.GC.KeepAlive(this);
                return result;
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as Agreement;
            if (other == null) {
                return false;
            }
            // Texts compare by content, and the nested identifier record compares through its own
            // Equals, field by field.
            var result = Localization == other.Localization && Text == other.Text && Ids.Equals(other.Ids);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    /// <summary>
    /// Wrapper whose only compared content is the nested agreement record; the two records are
    /// equal exactly when their agreements are equal.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2624595930u)]
    public class Ksn : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        public Ksn()
            : this(NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(2624595930u))
        {
        }
        internal Ksn(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2624595930u)
        {
        }
        internal unsafe Ksn(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2624595930u)
        {
        }
        protected unsafe Ksn(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected Ksn(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe product.ksn.Ksn* GetNativePointer() {
            return (product.ksn.Ksn*)GetNativeValue();
        }
        public unsafe Agreement Agreement {
            get {
                product.ksn.Ksn* native = (product.ksn.Ksn*)GetNativeValue();
                // The returned agreement wrapper aliases this record's memory, so setting fields
                // on it changes this record in place.
                var result = new Agreement(m_holder, native);
                System.GC.KeepAlive(this);
                return result;
            }
            set {
                // Reads the source's native address before the native assignment; a null value
                // throws here before any native memory is touched.
                void* nativeValue = value.NativeValue;
                // The native assignment copies the agreement's content into this record's storage,
                // so the source wrapper can be released afterward without affecting this record.
                Module1.AssignAgreement((product.ksn.Agreement*)GetNativeValue(), (product.ksn.Agreement*)nativeValue);
                System.GC.KeepAlive(this);
                // The source has to stay reachable until the native copy finishes, otherwise its
                // memory could be freed partway through.
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as Ksn;
            if (other == null) {
                return false;
            }
            var result = Agreement.Equals(other.Agreement);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
