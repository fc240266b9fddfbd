/*
 * Wraps native licensing structures from the product facade in managed classes, each tagged with a
 * numeric struct id that is also passed to its base constructor, so the wrapper and the native
 * layout stay paired. An instance either gets storage through a struct holder or wraps an existing
 * pointer that an owning holder manages. Every accessor reads through GetNativeValue and then
 * calls GC.KeepAlive, so the wrapper and its native memory stay alive until the read has finished.
 * Text and number accessors read at offset zero of the native struct and copy the data into
 * managed values. Each class overrides Equals to compare its fields by value and keeps both
 * operands alive across the comparison.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using static NorveVia.Platform.NativeInterop.NInteropModule;
#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    [NativeStructInfo(Id = 0x06F6F6F1)]
    public partial class KeyAdditionalInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Holder-only constructor; the id passed here must match the NativeStructInfo attribute
        /// above, since both name the same native layout.
        /// </summary>
        internal KeyAdditionalInfo(IStructHolder holder) : base(holder, 0x06F6F6F1)
        {
        }
        /// <summary>
        /// Wraps memory at pointer that the owner holder manages; this overload is for native data
        /// that already exists rather than fresh storage.
        /// </summary>
        internal unsafe KeyAdditionalInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x06F6F6F1)
        {
        }
        /// <summary>
        /// Protected overloads take an explicit id, so a derived wrapper can bind a different
        /// native struct id while reusing this class's members.
        /// </summary>
        protected unsafe KeyAdditionalInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected KeyAdditionalInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed view of the same address that GetNativeValue returns; internal callers use it to
        /// reach native fields directly, and the pointer is only valid while this wrapper is alive.
        /// </summary>
        internal unsafe licensing.facade.product.KeyAdditionalInfo* GetNativePointer()
        {
            return (licensing.facade.product.KeyAdditionalInfo*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            // The null check comes first, so the comparison never reads properties of a missing
            // operand.
            if (obj == null)
            {
                return false;
            }

            // The as-cast also accepts instances of derived wrappers, which are then compared on
            // these fields only.
            var other = obj as KeyAdditionalInfo;
            if (other == null)
            {
                return false;
            }

            // SequenceEqual compares element by element and in order, so the same strings in a
            // different order make two infos unequal; Scheme and all three sequences must match.
            var result =
                Scheme == other.Scheme &&
                Strings.SequenceEqual(other.Strings) &&
                Integers.SequenceEqual(other.Integers) &&
                Dates.SequenceEqual(other.Dates);
            // Keeping both wrappers reachable until here stops either from being collected, and
            // its native memory from being released, while the property reads above are still
            // running.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 0xDB986B78)]
    public partial class CustomerInformation : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Same constructor pattern as the other wrappers here, bound to the customer information
        /// id.
        /// </summary>
        internal CustomerInformation(IStructHolder holder) : base(holder, 0xDB986B78)
        {
        }
        internal unsafe CustomerInformation(IStructHolder owner, void* pointer) : base(owner, pointer, 0xDB986B78)
        {
        }
        protected unsafe CustomerInformation(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected CustomerInformation(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the base address to the native customer information layout for internal field
        /// access.
        /// </summary>
        internal unsafe licensing.facade.product.CustomerInformation* GetNativePointer()
        {
            return (licensing.facade.product.CustomerInformation*)GetNativeValue();
        }

        /// <summary>
        /// Company is read as a text buffer at offset zero of the native struct, because
        /// GetNativeValue is cast straight to NativeTextBuffer* with no offset added.
        /// </summary>
        public unsafe string Company
        {
            get
            {
                // new string copies the buffer contents, so the returned value stays usable after
                // this wrapper or its native storage goes away.
                var result = new string(GetTextBufferData((NativeTextBuffer*)GetNativeValue()));
                // Without this call, the wrapper could be collected right after GetNativeValue
                // returns and the buffer freed before the copy finishes.
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as CustomerInformation;
            if (other == null)
            {
                return false;
            }

            // String == is ordinal and case-sensitive, so "Berlin" and "berlin" as City make two
            // records unequal; all nine fields must match.
            var result =
                Company == other.Company &&
                Country == other.Country &&
                Name == other.Name &&
                City == other.City &&
                Address == other.Address &&
                Phone == other.Phone &&
                Fax == other.Fax &&
                EMail == other.EMail &&
                Site == other.Site;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 0xCF0D9F4E)]
    public partial class LicenseSpecialModePeriod : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors follow the same holder or owner-plus-pointer pattern, with the special mode
        /// period id.
        /// </summary>
        internal LicenseSpecialModePeriod(IStructHolder holder) : base(holder, 0xCF0D9F4E)
        {
        }
        internal unsafe LicenseSpecialModePeriod(IStructHolder owner, void* pointer) : base(owner, pointer, 0xCF0D9F4E)
        {
        }
        protected unsafe LicenseSpecialModePeriod(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected LicenseSpecialModePeriod(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe licensing.facade.product.LicenseSpecialModePeriod* GetNativePointer()
        {
            return (licensing.facade.product.LicenseSpecialModePeriod*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as LicenseSpecialModePeriod;
            if (other == null)
            {
                return false;
            }

            // Two periods are equal only when both the mode and its UTC expiration match exactly.
            var result =
                LicenseSpecialMode == other.LicenseSpecialMode &&
                ModeExpirationUTC == other.ModeExpirationUTC;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 0x6AB22D91)]
    public partial class SaasInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors follow the shared pattern, bound to the SaaS info id.
        /// </summary>
        internal SaasInfo(IStructHolder holder) : base(holder, 0x6AB22D91)
        {
        }
        internal unsafe SaasInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x6AB22D91)
        {
        }
        protected unsafe SaasInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected SaasInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe licensing.facade.product.SaasInfo* GetNativePointer()
        {
            return (licensing.facade.product.SaasInfo*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as SaasInfo;
            if (other == null)
            {
                return false;
            }

            // Only the tier takes part in equality, so two infos with the same tier compare equal.
            var result =
                Tier == other.Tier;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 0xA88CA5C4)]
    public partial class BrinenoBindingInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors follow the shared pattern, bound to the binding info id.
        /// </summary>
        internal BrinenoBindingInfo(IStructHolder holder) : base(holder, 0xA88CA5C4)
        {
        }
        internal unsafe BrinenoBindingInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA88CA5C4)
        {
        }
        protected unsafe BrinenoBindingInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected BrinenoBindingInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe licensing.facade.product.BrinenoBindingInfo* GetNativePointer()
        {
            return (licensing.facade.product.BrinenoBindingInfo*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as BrinenoBindingInfo;
            if (other == null)
            {
                return false;
            }

            // State, UnboundReason and UnboundReasonInteger must all match for two binding infos
            // to be equal.
            var result =
                State == other.State &&
                UnboundReason == other.UnboundReason &&
                UnboundReasonInteger == other.UnboundReasonInteger;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }

    /// <summary>
    /// Declared without partial, so its members are exactly those shown here: the constructors,
    /// GetNativePointer and Equals.
    /// </summary>
    [NativeStructInfo(Id = 0x211AB8A9)]
    public class TrialOptOut : EkaStruct, IUnknownStruct
    {
        internal TrialOptOut(IStructHolder holder) : base(holder, 0x211AB8A9)
        {
        }
        internal unsafe TrialOptOut(IStructHolder owner, void* pointer) : base(owner, pointer, 0x211AB8A9)
        {
        }
        protected unsafe TrialOptOut(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected TrialOptOut(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe licensing.facade.product.TrialOptOut* GetNativePointer()
        {
            return (licensing.facade.product.TrialOptOut*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as TrialOptOut;
            if (other == null)
            {
                return false;
            }
            // No fields are compared: any two non-null TrialOptOut wrappers, including derived
            // ones, are equal whatever native memory they point to.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return true;
        }
    }

    /// <summary>
    /// Same shape as TrialOptOut: a non-partial wrapper with no data members of its own, whose
    /// equality depends only on type.
    /// </summary>
    [NativeStructInfo(Id = 0x1F77E1AB)]
    public class PrePaidSubscription : EkaStruct, IUnknownStruct
    {
        internal PrePaidSubscription(IStructHolder holder) : base(holder, 0x1F77E1AB)
        {
        }
        internal unsafe PrePaidSubscription(IStructHolder owner, void* pointer) : base(owner, pointer, 0x1F77E1AB)
        {
        }
        protected unsafe PrePaidSubscription(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected PrePaidSubscription(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe licensing.facade.product.PrePaidSubscription* GetNativePointer()
        {
            return (licensing.facade.product.PrePaidSubscription*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as PrePaidSubscription;
            if (other == null)
            {
                return false;
            }
            // As with TrialOptOut, reaching here means obj is a PrePaidSubscription, and that
            // alone makes the result true.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return true;
        }
    }

    [NativeStructInfo(Id = 0x4BEDAD74)]
    public partial class CustomerScenarioDetails : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors follow the shared pattern, bound to the scenario details id.
        /// </summary>
        internal CustomerScenarioDetails(IStructHolder holder) : base(holder, 0x4BEDAD74)
        {
        }
        internal unsafe CustomerScenarioDetails(IStructHolder owner, void* pointer) : base(owner, pointer, 0x4BEDAD74)
        {
        }
        protected unsafe CustomerScenarioDetails(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected CustomerScenarioDetails(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe licensing.facade.product.CustomerScenarioDetails* GetNativePointer()
        {
            return (licensing.facade.product.CustomerScenarioDetails*)GetNativeValue();
        }

        /// <summary>
        /// Exposes the optional trial opt-out stored at offset zero of the native struct, which is
        /// read through a NativeScenarioHandle* cast.
        /// </summary>
        public unsafe NorveVia.UI.Framework.Eka.Optional.Option<TrialOptOut> TrialOptOut
        {
            get
            {
                // Emptiness is checked first, and only a non-empty optional has its value fetched
                // and wrapped, so an absent opt-out yields Option.None rather than a wrapper
                // around no value.
                var result =
                    IsOptionalEmpty((NativeScenarioHandle*)GetNativeValue()) ?
                    NorveVia.UI.Framework.Eka.Optional.Option.None<TrialOptOut>() :
                    NorveVia.UI.Framework.Eka.Optional.Option.Some<TrialOptOut>(WrapTrialOptOut(GetOptionalValue((NativeScenarioHandle*)GetNativeValue())));
                // The wrapper built inside Some may still point into this struct's memory, so
                // keeping this alive until here covers both the check and the fetch.
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as CustomerScenarioDetails;
            if (other == null)
            {
                return false;
            }

            // Both optional members compare through Option.Equals, so that method decides how
            // present and absent values compare.
            var result =
                TrialOptOut.Equals(other.TrialOptOut) &&
                PrePaidSubscription.Equals(other.PrePaidSubscription);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 0x9DA73AE2)]
    public partial class ActivationSlotsInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors follow the shared pattern, bound to the activation slots id.
        /// </summary>
        internal ActivationSlotsInfo(IStructHolder holder) : base(holder, 0x9DA73AE2)
        {
        }
        internal unsafe ActivationSlotsInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x9DA73AE2)
        {
        }
        protected unsafe ActivationSlotsInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected ActivationSlotsInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe licensing.facade.product.ActivationSlotsInfo* GetNativePointer()
        {
            return (licensing.facade.product.ActivationSlotsInfo*)GetNativeValue();
        }

        /// <summary>
        /// The value is stored natively as a signed 64-bit number at offset zero and exposed as
        /// unsigned; the casts reinterpret the bits, so a native -1 reads as 18446744073709551615,
        /// and writing that value stores -1 again.
        /// </summary>
        public unsafe ulong ActivationSlotNumberVersion
        {
            get
            {
                var result = *(long*)GetNativeValue();
                GC.KeepAlive(this);
                return (ulong)result;
            }
            set
            {
                *(long*)GetNativeValue() = (long)value;
                // Keeps the wrapper alive until the store has completed.
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as ActivationSlotsInfo;
            if (other == null)
            {
                return false;
            }

            // Version, occupied count and maximum count must all match.
            var result =
                ActivationSlotNumberVersion == other.ActivationSlotNumberVersion &&
                NumberOfOccupiedSlots == other.NumberOfOccupiedSlots &&
                MaximumPossibleNumberOfSlots == other.MaximumPossibleNumberOfSlots;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 0x52B46191)]
    public partial class SaleListInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors follow the shared pattern, bound to the sale list id.
        /// </summary>
        internal SaleListInfo(IStructHolder holder) : base(holder, 0x52B46191)
        {
        }
        internal unsafe SaleListInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x52B46191)
        {
        }
        protected unsafe SaleListInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected SaleListInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe licensing.facade.product.SaleListInfo* GetNativePointer()
        {
            return (licensing.facade.product.SaleListInfo*)GetNativeValue();
        }

        /// <summary>
        /// Like Company, the name is the text buffer at offset zero of the native struct, copied
        /// out as a managed string.
        /// </summary>
        public unsafe string Name
        {
            get
            {
                var result = new string(GetTextBufferData((NativeTextBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as SaleListInfo;
            if (other == null)
            {
                return false;
            }

            // The name comparison is ordinal, and the term, type and localization codes must also
            // match.
            var result =
                Name == other.Name &&
                TermCode == other.TermCode &&
                TypeCode == other.TypeCode &&
                LocalizationCode == other.LocalizationCode;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 0x143DF103)]
    public partial class ExtraData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors follow the shared pattern, bound to the extra data id.
        /// </summary>
        internal ExtraData(IStructHolder holder) : base(holder, 0x143DF103)
        {
        }
        internal unsafe ExtraData(IStructHolder owner, void* pointer) : base(owner, pointer, 0x143DF103)
        {
        }
        protected unsafe ExtraData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected ExtraData(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe licensing.facade.product.ExtraData* GetNativePointer()
        {
            return (licensing.facade.product.ExtraData*)GetNativeValue();
        }

        /// <summary>
        /// Name is read from the text buffer at offset zero and copied into a managed string.
        /// </summary>
        public unsafe string Name
        {
            get
            {
                var result = new string(GetTextBufferData((NativeTextBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as ExtraData;
            if (other == null)
            {
                return false;
            }

            // An entry equals another only when both name and value match, so two entries with the
            // same name but different values are unequal.
            var result =
                Name == other.Name &&
                Value == other.Value;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
