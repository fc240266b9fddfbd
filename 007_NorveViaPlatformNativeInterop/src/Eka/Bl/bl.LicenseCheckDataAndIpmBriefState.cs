/*
 * Holds three managed views over native structs used in license checking: a license-check
 * snapshot, a check-info subtype, and a brief state with a single severity field. Each view reads
 * its fields through GetNativeValue, which returns a pointer into native memory. Every read is
 * followed by GC.KeepAlive, so the object cannot be collected while that pointer is still being
 * read. Equality is by value over the fields listed in each Equals, not by reference or native
 * address.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4009787682u)]
    public partial class LicenseCheckData : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal LicenseCheckData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 4009787682u)
        {
        }
        internal unsafe LicenseCheckData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 4009787682u)
        {
        }
        protected unsafe LicenseCheckData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected LicenseCheckData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.bl.LicenseCheckData* NativeLicenseCheckDataPointer()
        {
            return (NativeLayouts.bl.LicenseCheckData*)GetNativeValue();
        }
        /// <summary>
        /// Nullable&lt;uint&gt; lets a caller tell "no value" (null) apart from a stored 0.
        /// Module1.ReadOptionalUInt decodes the native optional from the struct's base address,
        /// which is offset zero.
        /// </summary>
        public unsafe global::System.Nullable<uint> RemainingDays
        {
            get
            {
                global::System.Nullable<uint> val = Module1.ReadOptionalUInt(((NativeLayouts.NativeOptionalUInt*) this.GetNativeValue()));
                global::System.GC.KeepAlive(this);
                return val;
            }
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            LicenseCheckData other = obj as LicenseCheckData;
            if (other == null)
            {
                return false;
            }
            // Thirteen fields are compared left to right with &&, and a difference in an early
            // field skips reading the rest. RemainingDays uses lifted nullable equality: null
            // equals null, null against 5 is false, and 5 against 5 is true.
            bool result = (this.RemainingDays == other.RemainingDays && this.LicenseLifespanInDays == other.LicenseLifespanInDays && this.InvalidReason == other.InvalidReason && this.IsAccountBased == other.IsAccountBased && this.IsTrialOptOut == other.IsTrialOptOut && this.IsXsp == other.IsXsp && this.ExpirationDate == other.ExpirationDate && this.UpdaterLevel == other.UpdaterLevel && this.ProtectionLevel == other.ProtectionLevel && this.UnboundReason == other.UnboundReason && this.KeyType == other.KeyType && this.SubscriptionProviderUrl == other.SubscriptionProviderUrl && this.ReservedPortalLicenseStatus == other.ReservedPortalLicenseStatus);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Declares no fields of its own; equality is decided by CheckInfo. GetNativePointer only
    /// retypes the base pointer to this layout.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 418365000u)]
    public class ReservedCheckInfo : global::NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe NativeLayouts.bl.ReservedCheckInfo* GetNativePointer()
        {
            return (NativeLayouts.bl.ReservedCheckInfo*)GetNativeValue();
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ReservedCheckInfo other = obj as ReservedCheckInfo;
            if (other == null)
            {
                return false;
            }
            // The type check above limits a match to ReservedCheckInfo or its subclasses; the
            // field comparison itself is left to CheckInfo.Equals.
            bool result = base.Equals(other);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4270973407u)]
    public partial class IpmBriefState : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the id to the value in the NativeStructInfo attribute. The
        /// protected pair below takes an id, so a derived wrapper can register a different one.
        /// </summary>
        internal IpmBriefState(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 4270973407u)
        {
        }
        internal unsafe IpmBriefState(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 4270973407u)
        {
        }
        protected unsafe IpmBriefState(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected IpmBriefState(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.bl.IpmBriefState* NativeIpmBriefStatePointer()
        {
            return (NativeLayouts.bl.IpmBriefState*)GetNativeValue();
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            IpmBriefState other = obj as IpmBriefState;
            if (other == null)
            {
                return false;
            }
            // Severity is the only compared field, so two brief states with equal severity are
            // equal no matter which native block each one wraps.
            bool result = (this.Severity == other.Severity);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
