/*
 * Wraps native licensing records as managed classes: each property reads or writes a field at a
 * fixed byte offset from the pointer its holder returns, and converts it through ValueConverter
 * into a Guid, string, DateTime?, Option or list. The records nest: CommercialLicenseResult
 * exposes two lists of CommercialLicenseInfo, and DaldarioAvailabilityResult exposes a list of
 * TrialLicenseInfo, built as collections over the holder's memory. The properties keep no cached
 * state; they go back to native memory on each access and end with GC.KeepAlive, so a wrapper
 * stays reachable while its raw pointer is in use. Equals compares by property values, not by
 * address. The boolean flags, the tier id fields and the activation code of
 * UserLicenseSignedBindingParams have setters.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using eka.types;

[NativeStructInfo(Id = 646322735)] public partial class CommercialLicenseInfo : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// The holder-only and owner-plus-pointer constructors pass this class's fixed struct id to the
    /// base. The protected overloads take the id as a parameter, so a derived type can supply its
    /// own.
    /// </summary>
    internal CommercialLicenseInfo(IStructHolder holder) : base(holder, 646322735) {}
    internal unsafe CommercialLicenseInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 646322735) {}
    protected unsafe CommercialLicenseInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
    protected CommercialLicenseInfo(IStructHolder holder, uint id) : base(holder, id) {}
    /// <summary>
    /// Returns the holder's data cast to the native struct type, for internal callers that want
    /// typed field access instead of byte offsets.
    /// </summary>
    internal unsafe ucp.licensing.CommercialLicenseInfo* v() => (ucp.licensing.CommercialLicenseInfo*)m_holder.GetValue();

    public unsafe Guid ActivationLicenseId
    {
        get
        {
            // The GUID sits at byte 0, so the holder pointer is cast directly; the next field
            // starts at byte 16, right after the 16-byte GUID.
            var _result_ = ValueConverter.FromNative((eka.guid_t *)(m_holder.GetValue()));
            // GC.KeepAlive keeps this wrapper, and the holder it references, reachable until the
            // raw pointer read above has finished, so it cannot be collected mid-read.
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe string ActivationCode
    {
        get
        {
            // Converts the string field at byte 16 and builds a new managed string from it.
            // SignedBinding begins at byte 48, which leaves 32 bytes for this field.
            var _result_ = new string(ValueConverter.FromNative((eka.types.ce *)(&(((byte *)(m_holder.GetValue()))[16]))));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe string SignedBinding
    {
        get
        {
            // Same conversion as ActivationCode, but starting at byte 48.
            var _result_ = new string(ValueConverter.FromNative((eka.types.ce *)(&(((byte *)(m_holder.GetValue()))[48]))));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe bool IsActivated
    {
        [return: MarshalAs(UnmanagedType.U1)]get
        {
            // Any nonzero byte at offset 84 reads as true, not only 1. The setter writes a
            // one-byte bool at the same offset, matching the U1 marshalling declared on both
            // accessors.
            var _result_ = ((byte *)(m_holder.GetValue()))[84] != 0;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
        [param: MarshalAs(UnmanagedType.U1)]set
        {
            ((bool *)(&(((byte *)(m_holder.GetValue()))[84])))[0] = value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe DateTime? ExpirationDate
    {
        get
        {
            // The conversion of the field at byte 88 decides whether the result is a date or null.
            var _result_ = ValueConverter.FromNative((eka.acm*)(&(((byte *)(m_holder.GetValue()))[88])));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe Option<CommercialLicenseLimitations> Limitations
    {
        get
        {
            Option<CommercialLicenseLimitations> _result_;
            // The optional field at byte 104 is first checked with IsEmpty; GetValue and the
            // conversion run only when a value is present. The address is computed again from the
            // holder for that second read.
            if (ValueConverter.IsEmpty((eka.sf*)(&(((byte *)(m_holder.GetValue()))[104]))))
            {
                _result_ = Option.None<CommercialLicenseLimitations>();
            }
            else
            {
                _result_ = Option.Some<CommercialLicenseLimitations>(ValueConverter.FromNative(ValueConverter.GetValue((eka.sf*)(&(((byte *)(m_holder.GetValue()))[104])))));
            }
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe bool IsAccountBased
    {
        [return: MarshalAs(UnmanagedType.U1)]get
        {
            // Same one-byte flag rule as IsActivated, at offset 152.
            var _result_ = ((byte *)(m_holder.GetValue()))[152] != 0;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
        [param: MarshalAs(UnmanagedType.U1)]set
        {
            ((bool *)(&(((byte *)(m_holder.GetValue()))[152])))[0] = value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe Option<string> OwnerId
    {
        get
        {
            Option<string> _result_;
            // Same two-step pattern for the field at byte 156. Empty gives None; otherwise the
            // inner value is unwrapped, copied into a new string and wrapped in Some.
            if (ValueConverter.IsEmpty((eka.iw*)(&(((byte *)(m_holder.GetValue()))[156]))))
            {
                _result_ = Option.None<string>();
            }
            else
            {
                _result_ = Option.Some<string>(new string(ValueConverter.FromNative(ValueConverter.GetValue((eka.iw*)(&(((byte *)(m_holder.GetValue()))[156]))))));
            }
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe AccountRelationship? AccountRelationship
    {
        get
        {
            // The nullable result comes straight from the conversion of the field at byte 192.
            var _result_ = ValueConverter.FromNative((eka.ack*)(&(((byte *)(m_holder.GetValue()))[192])));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe Option<UnifiedApplicationLicenseInfo> ApplicationLicenseInfo
    {
        get
        {
            Option<UnifiedApplicationLicenseInfo> _result_;
            // Optional field at byte 200, handled like Limitations: None when empty, otherwise the
            // unwrapped value converted and wrapped in Some.
            if (ValueConverter.IsEmpty((eka.sg*)(&(((byte *)(m_holder.GetValue()))[200]))))
            {
                _result_ = Option.None<UnifiedApplicationLicenseInfo>();
            }
            else
            {
                _result_ = Option.Some<UnifiedApplicationLicenseInfo>(ValueConverter.FromNative(ValueConverter.GetValue((eka.sg*)(&(((byte *)(m_holder.GetValue()))[200])))));
            }
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        // The as cast also accepts derived types, so an instance of a subclass can compare equal
        // when all of its properties match.
        CommercialLicenseInfo casted = obj as CommercialLicenseInfo;
        if (casted == null)
        {
            return false;
        }
        // Each property is read again from both objects' native memory, so the result reflects
        // current contents rather than identity. Strings use ==, which is ordinal. The Nullable
        // fields use Equals, so two nulls match. The && chain stops at the first difference, and
        // later fields are then not converted at all.
        var _result_ = (ActivationLicenseId == casted.ActivationLicenseId && ActivationCode == casted.ActivationCode && SignedBinding == casted.SignedBinding && LicenseType == casted.LicenseType && IsActivated == casted.IsActivated && ExpirationDate.Equals(casted.ExpirationDate) && Limitations.Equals(casted.Limitations) && IsAccountBased == casted.IsAccountBased && OwnerId.Equals(casted.OwnerId) && AccountRelationship.Equals(casted.AccountRelationship) && ApplicationLicenseInfo.Equals(casted.ApplicationLicenseInfo));
        GC.KeepAlive(this);
        // The other wrapper's properties were read through its own raw pointer, so it is kept
        // reachable as well.
        GC.KeepAlive(obj);
        return _result_;
    }
}

[NativeStructInfo(Id = 1479550626)] public class CommercialLicenseResult : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// Same constructor set as CommercialLicenseInfo, with this record's own struct id.
    /// </summary>
    internal CommercialLicenseResult(IStructHolder holder) : base(holder, 1479550626) {}
    internal unsafe CommercialLicenseResult(IStructHolder owner, void* pointer) : base(owner, pointer, 1479550626) {}
    protected unsafe CommercialLicenseResult(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
    protected CommercialLicenseResult(IStructHolder holder, uint id) : base(holder, id) {}
    internal unsafe ucp.licensing.CommercialLicenseResult* v() => (ucp.licensing.CommercialLicenseResult*)m_holder.GetValue();

    public unsafe IList<CommercialLicenseInfo> Licenses
    {
        get
        {
            // Licenses wraps the collection field at byte 0. LicensesWithoutSlots starts at byte
            // 16, so the first field spans 16 bytes. Each access creates a new collection object,
            // given a field reference that holds both m_holder and the field address.
            void* pointer_ = m_holder.GetValue();
            var _result_ = new Details.ContiguousCollection<ucp.licensing.CommercialLicenseInfo, CommercialLicenseInfo>(new Details.StructHolderFieldReference(m_holder, pointer_));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe IList<CommercialLicenseInfo> LicensesWithoutSlots
    {
        get
        {
            // The second collection field, at byte 16, of the same element type as Licenses.
            void* pointer_ = &(((byte *)(m_holder.GetValue()))[16]);
            var _result_ = new Details.ContiguousCollection<ucp.licensing.CommercialLicenseInfo, CommercialLicenseInfo>(new Details.StructHolderFieldReference(m_holder, pointer_));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        CommercialLicenseResult casted = obj as CommercialLicenseResult;
        if (casted == null)
        {
            return false;
        }
        // SequenceEqual checks both lists element by element with CommercialLicenseInfo.Equals, so
        // order matters: the same licences in a different order compare unequal.
        var _result_ = (Licenses.SequenceEqual(casted.Licenses) && LicensesWithoutSlots.SequenceEqual(casted.LicensesWithoutSlots));
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return _result_;
    }
}

[NativeStructInfo(Id = 4169898623)] public class TrialLicenseParams : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// Same constructor pattern, with this record's struct id.
    /// </summary>
    internal TrialLicenseParams(IStructHolder holder) : base(holder, 4169898623) {}
    internal unsafe TrialLicenseParams(IStructHolder owner, void* pointer) : base(owner, pointer, 4169898623) {}
    protected unsafe TrialLicenseParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
    protected TrialLicenseParams(IStructHolder holder, uint id) : base(holder, id) {}
    internal unsafe ucp.licensing.TrialLicenseParams* v() => (ucp.licensing.TrialLicenseParams*)m_holder.GetValue();

    public unsafe uint LicenseObjectTierId
    {
        get
        {
            // The tier id is stored as a 32-bit int at byte 0 and cast to uint on read and back on
            // write. In an unchecked context the bit pattern is kept: 4000000000 is stored as
            // -294967296 and read back as 4000000000.
            var _result_ = (uint)((int *)(m_holder.GetValue()))[0];
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
        set
        {
            ((int *)(m_holder.GetValue()))[0] = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe Guid? FreeActivationLicenseId
    {
        get
        {
            // The optional GUID starts at byte 4, right after the 4-byte tier id; the conversion
            // yields null or a Guid.
            var _result_ = ValueConverter.FromNative((eka.abm*)(&(((byte *)(m_holder.GetValue()))[4])));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        TrialLicenseParams casted = obj as TrialLicenseParams;
        if (casted == null)
        {
            return false;
        }
        // The lifted == on Guid? treats two nulls as equal and a null against a value as unequal.
        var _result_ = (LicenseObjectTierId == casted.LicenseObjectTierId && FreeActivationLicenseId == casted.FreeActivationLicenseId);
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return _result_;
    }
}

[NativeStructInfo(Id = 1680823711)] public class TrialLicenseResult : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// Same constructor pattern, with this record's struct id.
    /// </summary>
    internal TrialLicenseResult(IStructHolder holder) : base(holder, 1680823711) {}
    internal unsafe TrialLicenseResult(IStructHolder owner, void* pointer) : base(owner, pointer, 1680823711) {}
    protected unsafe TrialLicenseResult(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
    protected TrialLicenseResult(IStructHolder holder, uint id) : base(holder, id) {}
    internal unsafe ucp.licensing.TrialLicenseResult* v() => (ucp.licensing.TrialLicenseResult*)m_holder.GetValue();

    public unsafe Guid ActivationLicenseId
    {
        get
        {
            // The first three fields use the same layout as in CommercialLicenseInfo: a GUID at 0
            // and strings at 16 and 48.
            var _result_ = ValueConverter.FromNative((eka.guid_t *)(m_holder.GetValue()));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe string ActivationCode
    {
        get
        {
            // Same string conversion as ActivationCode in CommercialLicenseInfo, from byte 16.
            var _result_ = new string(ValueConverter.FromNative((eka.types.ce *)(&(((byte *)(m_holder.GetValue()))[16]))));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe string SignedBinding
    {
        get
        {
            // Same conversion from byte 48, copied into a new managed string.
            var _result_ = new string(ValueConverter.FromNative((eka.types.ce *)(&(((byte *)(m_holder.GetValue()))[48]))));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        TrialLicenseResult casted = obj as TrialLicenseResult;
        if (casted == null)
        {
            return false;
        }
        // All three fields must match; the string comparisons are ordinal.
        var _result_ = (ActivationLicenseId == casted.ActivationLicenseId && ActivationCode == casted.ActivationCode && SignedBinding == casted.SignedBinding);
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return _result_;
    }
}

[NativeStructInfo(Id = 2599864895)] public class FreeLicenseResult : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// Same constructor pattern, with this record's struct id.
    /// </summary>
    internal FreeLicenseResult(IStructHolder holder) : base(holder, 2599864895) {}
    internal unsafe FreeLicenseResult(IStructHolder owner, void* pointer) : base(owner, pointer, 2599864895) {}
    protected unsafe FreeLicenseResult(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
    protected FreeLicenseResult(IStructHolder holder, uint id) : base(holder, id) {}
    internal unsafe ucp.licensing.FreeLicenseResult* v() => (ucp.licensing.FreeLicenseResult*)m_holder.GetValue();

    public unsafe Guid LicenseId
    {
        get
        {
            // The GUID at byte 0 is exposed here as LicenseId. The two strings follow at 16 and
            // 48, as in TrialLicenseResult.
            var _result_ = ValueConverter.FromNative((eka.guid_t *)(m_holder.GetValue()));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe string ActivationCode
    {
        get
        {
            var _result_ = new string(ValueConverter.FromNative((eka.types.ce *)(&(((byte *)(m_holder.GetValue()))[16]))));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe string SignedBinding
    {
        get
        {
            var _result_ = new string(ValueConverter.FromNative((eka.types.ce *)(&(((byte *)(m_holder.GetValue()))[48]))));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        FreeLicenseResult casted = obj as FreeLicenseResult;
        if (casted == null)
        {
            return false;
        }
        // Compares the GUID and both strings, stopping at the first difference.
        var _result_ = (LicenseId == casted.LicenseId && ActivationCode == casted.ActivationCode && SignedBinding == casted.SignedBinding);
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return _result_;
    }
}

[NativeStructInfo(Id = 2887895038)] public class FreeLicenseRequestData : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// Same constructor pattern, with this record's struct id.
    /// </summary>
    internal FreeLicenseRequestData(IStructHolder holder) : base(holder, 2887895038) {}
    internal unsafe FreeLicenseRequestData(IStructHolder owner, void* pointer) : base(owner, pointer, 2887895038) {}
    protected unsafe FreeLicenseRequestData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
    protected FreeLicenseRequestData(IStructHolder holder, uint id) : base(holder, id) {}
    internal unsafe ucp.licensing.FreeLicenseRequestData* v() => (ucp.licensing.FreeLicenseRequestData*)m_holder.GetValue();

    public unsafe string PromoCampaign
    {
        get
        {
            // The only field sits at byte 0 and goes through the cg conversion rather than the ce
            // conversion the other string fields use.
            var _result_ = new string(ValueConverter.FromNative((eka.types.cg *)(m_holder.GetValue())));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        FreeLicenseRequestData casted = obj as FreeLicenseRequestData;
        if (casted == null)
        {
            return false;
        }
        // Ordinal string comparison of the single field.
        var _result_ = (PromoCampaign == casted.PromoCampaign);
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return _result_;
    }
}

[NativeStructInfo(Id = 3708509310)] public partial class TrialLicenseInfo : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// Same constructor pattern, with this record's struct id.
    /// </summary>
    internal TrialLicenseInfo(IStructHolder holder) : base(holder, 3708509310) {}
    internal unsafe TrialLicenseInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 3708509310) {}
    protected unsafe TrialLicenseInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
    protected TrialLicenseInfo(IStructHolder holder, uint id) : base(holder, id) {}
    internal unsafe ucp.licensing.TrialLicenseInfo* v() => (ucp.licensing.TrialLicenseInfo*)m_holder.GetValue();

    public unsafe string Tier
    {
        get
        {
            // The Tier string starts at byte 0. LicenseObjectTierId follows at byte 32 and
            // IsAvailable at byte 36.
            var _result_ = new string(ValueConverter.FromNative((eka.types.ce *)(m_holder.GetValue())));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe uint LicenseObjectTierId
    {
        get
        {
            // Same int-to-uint round trip as in TrialLicenseParams, but at byte 32.
            var _result_ = (uint)((int *)(&(((byte *)(m_holder.GetValue()))[32])))[0];
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
        set
        {
            ((int *)(&(((byte *)(m_holder.GetValue()))[32])))[0] = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool IsAvailable
    {
        [return: MarshalAs(UnmanagedType.U1)]get
        {
            // A one-byte flag at offset 36: any nonzero byte reads as true, and the setter writes
            // one byte there.
            var _result_ = ((byte *)(m_holder.GetValue()))[36] != 0;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
        [param: MarshalAs(UnmanagedType.U1)]set
        {
            ((bool *)(&(((byte *)(m_holder.GetValue()))[36])))[0] = value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        TrialLicenseInfo casted = obj as TrialLicenseInfo;
        if (casted == null)
        {
            return false;
        }
        // These are the fields DaldarioAvailabilityResult.Equals compares for each element of
        // TrialAvailability.
        var _result_ = (Tier == casted.Tier && LicenseObjectTierId == casted.LicenseObjectTierId && IsAvailable == casted.IsAvailable);
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return _result_;
    }
}

[NativeStructInfo(Id = 126609726)] public class DaldarioAvailabilityResult : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// Same constructor pattern, with this record's struct id.
    /// </summary>
    internal DaldarioAvailabilityResult(IStructHolder holder) : base(holder, 126609726) {}
    internal unsafe DaldarioAvailabilityResult(IStructHolder owner, void* pointer) : base(owner, pointer, 126609726) {}
    protected unsafe DaldarioAvailabilityResult(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
    protected DaldarioAvailabilityResult(IStructHolder holder, uint id) : base(holder, id) {}
    internal unsafe ucp.licensing.DaldarioAvailabilityResult* v() => (ucp.licensing.DaldarioAvailabilityResult*)m_holder.GetValue();

    public unsafe IList<TrialLicenseInfo> TrialAvailability
    {
        get
        {
            // The collection field sits at byte 0. Three one-byte flags follow at offsets 16, 17
            // and 18.
            void* pointer_ = m_holder.GetValue();
            var _result_ = new Details.ContiguousCollection<ucp.licensing.TrialLicenseInfo, TrialLicenseInfo>(new Details.StructHolderFieldReference(m_holder, pointer_));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
    }

    public unsafe bool IsFreeAvailable
    {
        [return: MarshalAs(UnmanagedType.U1)]get
        {
            // Any nonzero byte at 16 reads as true. The neighbouring flags at 17 and 18 are
            // separate bytes, so each setter changes only its own byte.
            var _result_ = ((byte *)(m_holder.GetValue()))[16] != 0;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
        [param: MarshalAs(UnmanagedType.U1)]set
        {
            ((bool *)(&(((byte *)(m_holder.GetValue()))[16])))[0] = value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool IsDaldarioSupportedInUserRegion
    {
        [return: MarshalAs(UnmanagedType.U1)]get
        {
            // Same rule, at offset 17.
            var _result_ = ((byte *)(m_holder.GetValue()))[17] != 0;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
        [param: MarshalAs(UnmanagedType.U1)]set
        {
            ((bool *)(&(((byte *)(m_holder.GetValue()))[17])))[0] = value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool IsUserRegionDefined
    {
        [return: MarshalAs(UnmanagedType.U1)]get
        {
            // Same rule, at offset 18.
            var _result_ = ((byte *)(m_holder.GetValue()))[18] != 0;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
        [param: MarshalAs(UnmanagedType.U1)]set
        {
            ((bool *)(&(((byte *)(m_holder.GetValue()))[18])))[0] = value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        DaldarioAvailabilityResult casted = obj as DaldarioAvailabilityResult;
        if (casted == null)
        {
            return false;
        }
        // The list comparison runs first and is ordered. The three flags are compared only when
        // every TrialLicenseInfo pair matches.
        var _result_ = (TrialAvailability.SequenceEqual(casted.TrialAvailability) && IsFreeAvailable == casted.IsFreeAvailable && IsDaldarioSupportedInUserRegion == casted.IsDaldarioSupportedInUserRegion && IsUserRegionDefined == casted.IsUserRegionDefined);
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return _result_;
    }
}

[NativeStructInfo(Id = 168860157)] public class UserLicenseSignedBindingParams : EkaStruct, IUnknownStruct
{
    // A new native record, filled through the setter (as the activation-code licence reference does).
    public UserLicenseSignedBindingParams() {}
    /// <summary>
    /// Same constructor set as the other records, next to the public parameterless constructor
    /// above.
    /// </summary>
    internal UserLicenseSignedBindingParams(IStructHolder holder) : base(holder, 168860157) {}
    internal unsafe UserLicenseSignedBindingParams(IStructHolder owner, void* pointer) : base(owner, pointer, 168860157) {}
    protected unsafe UserLicenseSignedBindingParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
    protected UserLicenseSignedBindingParams(IStructHolder holder, uint id) : base(holder, id) {}
    internal unsafe ucp.licensing.UserLicenseSignedBindingParams* v() => (ucp.licensing.UserLicenseSignedBindingParams*)m_holder.GetValue();

    public unsafe string ActivationCode
    {
        get
        {
            // Reads the string at byte 0 with the same ce conversion the other records use for
            // their activation codes.
            var _result_ = new string(ValueConverter.FromNative((eka.types.ce *)(m_holder.GetValue())));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return _result_;
        }
        // Writes through SetString at offset 0 with size 32, the same field the getter reads. The
        // size matches the 32 bytes between the strings at 16 and 48 in the records above.
        set { m_holder.SetString(value, 0, 32); GC.KeepAlive(this); }
    }

    [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        UserLicenseSignedBindingParams casted = obj as UserLicenseSignedBindingParams;
        if (casted == null)
        {
            return false;
        }
        // Ordinal comparison of the one field, so the default equality of two parameter records
        // depends only on the activation code.
        var _result_ = (ActivationCode == casted.ActivationCode);
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return _result_;
    }
}
