/*
 * Two managed views over agreement records in native memory. One pairs an agreement id string with
 * a version. The other records an acceptance fact with agreement id, version, modification date
 * and state. String ids are decoded from a NativeTextBuffer at the struct's start on each access,
 * producing a managed copy that does not follow later native changes. Both types compare by value
 * over their listed fields, and each pointer read is followed by GC.KeepAlive to keep the wrapper
 * reachable until the read completes.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1673854424u)]
    public partial class AgreementWithVersion : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal AgreementWithVersion(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 1673854424u)
        {
        }
        internal unsafe AgreementWithVersion(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 1673854424u)
        {
        }
        protected unsafe AgreementWithVersion(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected AgreementWithVersion(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.licensing.agreements.AgreementWithVersion* NativeAgreementWithVersionPointer()
        {
            return (NativeLayouts.licensing.agreements.AgreementWithVersion*)GetNativeValue();
        }
        public unsafe global::System.String Id
        {
            get
            {
                // The buffer sits at offset zero. Module1.ReadTextChars yields the characters and
                // new String copies them, so the returned string is independent of the native
                // buffer.
                global::System.String s = new global::System.String(Module1.ReadTextChars(((NativeLayouts.types.NativeTextBuffer*) this.GetNativeValue())));
                global::System.GC.KeepAlive(this);
                return s;
            }
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            AgreementWithVersion other = obj as AgreementWithVersion;
            if (other == null)
            {
                return false;
            }
            // String == is ordinal and case-sensitive, so ids that differ only in letter case (ab
            // against AB) are unequal. The version is checked only after the ids agree.
            bool result = (this.Id == other.Id && this.Version == other.Version);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3927101298u)]
    public partial class AcceptanceFactInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// As with AgreementWithVersion, the internal constructors bind the attribute's id and the
        /// protected ones accept an id from a subclass.
        /// </summary>
        internal AcceptanceFactInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 3927101298u)
        {
        }
        internal unsafe AcceptanceFactInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 3927101298u)
        {
        }
        protected unsafe AcceptanceFactInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected AcceptanceFactInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.licensing.agreements.AcceptanceFactInfo* NativeAcceptanceFactInfoPointer()
        {
            return (NativeLayouts.licensing.agreements.AcceptanceFactInfo*)GetNativeValue();
        }
        public unsafe global::System.String AgreementId
        {
            get
            {
                // Decoded the same way as AgreementWithVersion.Id, from a text buffer at offset
                // zero of this layout.
                global::System.String s = new global::System.String(Module1.ReadTextChars(((NativeLayouts.types.NativeTextBuffer*) this.GetNativeValue())));
                global::System.GC.KeepAlive(this);
                return s;
            }
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            AcceptanceFactInfo other = obj as AcceptanceFactInfo;
            if (other == null)
            {
                return false;
            }
            // All four fields must match and are checked in order, so a differing AgreementId ends
            // the comparison before the date or state is read.
            bool result = (this.AgreementId == other.AgreementId && this.Version == other.Version && this.FactModiticationDate == other.FactModiticationDate && this.State == other.State);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
