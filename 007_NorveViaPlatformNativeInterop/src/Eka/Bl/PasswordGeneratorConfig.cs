namespace NorveVia.Platform.NativeInterop.Eka.Bl {
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2502128931u)]
    public partial class PasswordGeneratorConfig : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal PasswordGeneratorConfig(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2502128931u)
        {
        }
        internal unsafe PasswordGeneratorConfig(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2502128931u)
        {
        }
        protected unsafe PasswordGeneratorConfig(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected PasswordGeneratorConfig(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe bl.PasswordGeneratorConfig* GetNativePointer() {
            return (bl.PasswordGeneratorConfig*)GetNativeValue();
        }
        public unsafe uint MinLength {
            get {
                // The length is stored natively as a signed 32-bit integer and reinterpreted as
                // unsigned; the bits stay the same, so a stored value of -1 reads as 4294967295.
                int native = *(int*)GetNativeValue();
                System.GC.KeepAlive(this);
                return (uint)native;
            }
            set {
                *(int*)GetNativeValue() = (int)value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as PasswordGeneratorConfig;
            if (other == null) {
                return false;
            }
            // Every generator rule takes part in equality, so two configs that differ only in the
            // special character set are not equal.
            var result = MinLength == other.MinLength && MaxLength == other.MaxLength && UseLatinDowncase == other.UseLatinDowncase && UseLatinUppercase == other.UseLatinUppercase && UseDigits == other.UseDigits && SpecialChars == other.SpecialChars;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
