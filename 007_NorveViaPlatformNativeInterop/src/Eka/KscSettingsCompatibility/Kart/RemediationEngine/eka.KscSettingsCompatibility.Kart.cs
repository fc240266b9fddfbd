/*
 * Wraps native settings structures in managed classes that read and write fields directly through
 * raw pointers taken from the base class holder. A parent wrapper hands out child wrappers that
 * share its holder and point at a byte offset inside the parent. For example, TrustedZone.Settings
 * keeps its trusted-apps policy at offset 0 and its threat settings at offset 20, and the threat
 * categories sit three bytes apart. The two PolicyValue classes pair a native vector, exposed as
 * an IList, with Mandatory and Locked flag bytes at offsets 16 and 17. Their setters on parent
 * types copy the vector through a native call and then copy the two flag bytes. Property accessors
 * and Equals call GC.KeepAlive after their pointer work, and each Equals compares the exposed
 * fields in declaration order.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.RemediationEngine
{
/// <summary>
/// Managed view of the remediation engine settings struct, exposing only the Enabled policy value
/// at offset 0. It has no public constructor, so instances come from the internal constructors or
/// from a derived type through the protected ones.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600")]
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3106815501U)]
public class Settings : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    // Primary constructors.

    internal Settings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 3106815501U)
    {
    }

    // Nested type constructors.

    internal unsafe Settings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 3106815501U)
    {
    }

    /// <summary>
    /// Lets a derived class bind to memory inside an owner while supplying its own struct id in
    /// place of the fixed id used by the internal constructors.
    /// </summary>
    protected unsafe Settings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    /// <summary>
    /// Holder-based counterpart of the constructor above, for derived types that carry their own
    /// struct id.
    /// </summary>
    protected Settings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    // Regular members.

    internal unsafe global::ksc_settings_compatibility.kart.RemediationEngine.Settings* v()
    {
        // Reinterprets the holder's current native address as the typed struct pointer. The cast
        // does no checking, so the holder must point at memory with this struct's layout.
        return (global::ksc_settings_compatibility.kart.RemediationEngine.Settings*)this.m_holder.GetValue();
    }

    /// <summary>
    /// Returns a new PolicyValuea0fc73cf that shares this wrapper's holder and points at the first
    /// byte of the native struct. Reads and writes through the child therefore land in this
    /// struct's memory, not in a copy.
    /// </summary>
    public unsafe PolicyValuea0fc73cf Enabled
    {
        get
        {
            // The address is fetched from the holder on every get rather than cached, so the child
            // is built on whatever memory the holder currently refers to.
            global::ksc_settings_compatibility.kart.RemediationEngine.Settings* __this = (global::ksc_settings_compatibility.kart.RemediationEngine.Settings*)this.m_holder.GetValue();

            var __result__ = new PolicyValuea0fc73cf(
                this.m_holder,
                __this/*Enabled*/);
            // Keeps this wrapper reachable until the child has been built, because the raw pointer
            // taken above is invisible to the garbage collector.
            GC.KeepAlive(this);
            return __result__;
        }
    }

    /// <summary>
    /// A null argument, or an object that is neither this Settings type nor a subclass of it,
    /// yields false before any native memory is read. MarshalAs(U1) marks the bool result as one
    /// byte when it is marshalled.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }

        var o = obj as Settings;
        if (o is null)
        {
            return false;
        }

        bool __result__ = default;

        // Delegates to PolicyValuea0fc73cf.Equals, building a fresh child wrapper for each side on
        // every comparison.
        __result__ = this.Enabled.Equals(o.Enabled);

        GC.KeepAlive(this);
        // obj is kept alive as well, because o.Enabled read through obj's holder above.
        GC.KeepAlive(obj);
        return __result__;
    }
}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone
{
/// <summary>
/// Managed view of a single trusted application entry. Its only field is a path stored as a native
/// string at offset 0, and it is the element type of the list returned by
/// PolicyValue5ce8a69b.Value.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600")]
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 675967679U)]
public class TrustedApp : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    // Primary constructors.

    internal TrustedApp(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 675967679U)
    {
    }

    /// <summary>
    /// This is the only type here with a public constructor. It asks NativePragueStruct.Create for
    /// a new native struct under this type's id and wraps the returned holder.
    /// </summary>
    public TrustedApp()
        : this(NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(675967679U))
    {
    }

    // Nested type constructors.

    internal unsafe TrustedApp(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 675967679U)
    {
    }

    /// <summary>
    /// Lets a derived class wrap memory inside an owner under a caller-chosen struct id.
    /// </summary>
    protected unsafe TrustedApp(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    /// <summary>
    /// Lets a derived class wrap a whole holder under a caller-chosen struct id.
    /// </summary>
    protected TrustedApp(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    // Regular members.

    internal unsafe global::ksc_settings_compatibility.kart.TrustedZone.TrustedApp* v()
    {
        // The pointer is cast without any check, so it is only meaningful while the holder refers
        // to a TrustedApp layout.
        return (global::ksc_settings_compatibility.kart.TrustedZone.TrustedApp*)this.m_holder.GetValue();
    }

    /// <summary>
    /// The path lives at offset 0, which is why both accessors pass the holder's address straight
    /// through as a NativeString pointer.
    /// </summary>
    public unsafe string Path
    {
        get
        {
            string __result__ = default;

            // The native getter returns a character pointer, and new string(char*) copies
            // characters up to the first null character. The result is a managed copy, so later
            // native changes to the path do not alter a string already returned.
            __result__ = new string(
                global::eka.KscSettingsCompatibility.kart.TrustedZone.TrustedApp_Path_GetValueAccessor(
                    ((global::eka.types.NativeString*)this.m_holder.GetValue())));
            // Keeps the wrapper reachable until the copy above has finished reading native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return __result__;
        }

        set
        {
            // fixed pins the managed string and yields a pointer to its first character; a null
            // value yields a null pointer. The pin ends with this block, so the pointer is valid
            // only for the duration of the native setter call.
            fixed (char* __chars = value)
            {
                global::eka.KscSettingsCompatibility.kart.TrustedZone.TrustedApp_Path_SetValueAccessor(
                    ((global::eka.types.NativeString*)this.m_holder.GetValue()), __chars);
            }
            // Keeps the wrapper alive past the native write, whose target address came from this
            // wrapper's holder.
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Entries are equal when their paths match under string ==, which is ordinal and
    /// case-sensitive. For example, "a.exe" and "A.exe" compare unequal, while two entries in
    /// different native memory with the same text compare equal. PolicyValue5ce8a69b.Equals relies
    /// on this through SequenceEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }

        var o = obj as TrustedApp;
        if (o is null)
        {
            return false;
        }

        bool __result__ = default;

        __result__ = this.Path == o.Path;

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return __result__;
    }
}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
/// <summary>
/// Policy entry whose payload is a list of TrustedApp entries. This code lays it out with the
/// vector at offset 0, Mandatory at byte 16 and Locked at byte 17. TrustedZone.Settings reads it at
/// offset 0 and writes it through PolicyValue_5ce8a69b_Value_SetValue plus a copy of those two
/// bytes.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600")]
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1558750875U)]
public class PolicyValue5ce8a69b : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    // Primary constructors.

    internal PolicyValue5ce8a69b(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 1558750875U)
    {
    }

    // Nested type constructors.

    internal unsafe PolicyValue5ce8a69b(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 1558750875U)
    {
    }

    /// <summary>
    /// Same as the internal nested constructor, but with a struct id chosen by a derived type.
    /// </summary>
    protected unsafe PolicyValue5ce8a69b(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    /// <summary>
    /// Holder-based constructor for derived types that carry their own struct id.
    /// </summary>
    protected PolicyValue5ce8a69b(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    // Regular members.

    internal unsafe global::ksc_settings_compatibility.PolicyValueTrustedApps* v()
    {
        // Typed as PolicyValueTrustedApps, the native struct behind this wrapper.
        return (global::ksc_settings_compatibility.PolicyValueTrustedApps*)this.m_holder.GetValue();
    }

    /// <summary>
    /// Returns a TrustedAppList built over a StructHolderFieldReference to this holder and the
    /// vector's address at offset 0. No elements are read or copied here, and each get creates a
    /// new list object.
    /// </summary>
    public unsafe System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone.TrustedApp> Value
    {
        get
        {
            void* __ptr_Value = this.m_holder.GetValue();

            var __result__ = new NorveVia.Platform.NativeInterop.Details.TrustedAppList(
                new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(
                    this.m_holder,
                    __ptr_Value));
            // Keeps the wrapper reachable while its raw address is handed to the field reference.
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return __result__;
        }
    }

    /// <summary>
    /// Stored as a single byte at offset 16. Any nonzero byte reads as true, and the setter writes
    /// exactly 1 or 0. A stored 2 therefore reads true and becomes 1 only once the property is
    /// written back.
    /// </summary>
    public unsafe bool Mandatory
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __result__ = default;

            __result__ = ((byte*)this.m_holder.GetValue())[16] != 0;

            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return __result__;
        }

        // MarshalAs(U1) marks the parameter as a one-byte bool when marshalled. The assignment
        // itself goes straight into byte 16 without any marshalling.
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            ((byte*)this.m_holder.GetValue())[16] = (byte)(value ? 1 : 0);

            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Same encoding as Mandatory, one byte later at offset 17, directly after it in this layout.
    /// </summary>
    public unsafe bool Locked
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __result__ = default;

            __result__ = ((byte*)this.m_holder.GetValue())[17] != 0;

            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return __result__;
        }

        // Writes 1 for true and 0 for false into byte 17, leaving the neighbouring Mandatory byte
        // untouched.
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            ((byte*)this.m_holder.GetValue())[17] = (byte)(value ? 1 : 0);

            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Compares the lists with SequenceEqual, which needs equal lengths and pairwise
    /// TrustedApp.Equals in order, so [a, b] against [b, a] is unequal. The &amp;&amp; chain stops
    /// at the first mismatch, so the flag bytes are not read when the lists differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }

        var o = obj as PolicyValue5ce8a69b;
        if (o is null)
        {
            return false;
        }

        bool __result__ = default;

        // Structure and primitive fields.
        if (
            this.Value.SequenceEqual(o.Value) &&
            this.Mandatory == o.Mandatory &&
            this.Locked == o.Locked)
        {
            __result__ = true;
        }
        else
        {
            __result__ = false;
        }

        // Both wrappers stay reachable until after the comparisons have read their native memory.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return __result__;
    }
}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone
{
/// <summary>
/// Groups six PolicyValuea0fc73cf entries, one per threat category, packed three bytes apart at
/// offsets 0, 3, 6, 9, 12 and 15. TrustedZone.Settings places this block at its own offset 20. The
/// type exposes getters only.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600")]
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 989897028U)]
public class ThreatsSettings : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    // Primary constructors.

    internal ThreatsSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 989897028U)
    {
    }

    // Nested type constructors.

    internal unsafe ThreatsSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 989897028U)
    {
    }

    /// <summary>
    /// Lets a derived class bind to memory inside an owner under its own struct id.
    /// </summary>
    protected unsafe ThreatsSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    /// <summary>
    /// Lets a derived class wrap a whole holder under its own struct id.
    /// </summary>
    protected ThreatsSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    // Regular members.

    internal unsafe global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings* v()
    {
        // The cast does no checking; the holder must refer to a ThreatsSettings layout.
        return (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)this.m_holder.GetValue();
    }

    /// <summary>
    /// First category at offset 0, so the child receives the struct's own address unchanged.
    /// </summary>
    public unsafe PolicyValuea0fc73cf Virware
    {
        get
        {
            global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings* __this = (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)this.m_holder.GetValue();

            var __result__ = new PolicyValuea0fc73cf(
                this.m_holder,
                __this/*Virware*/);
            GC.KeepAlive(this);
            return __result__;
        }
    }

    /// <summary>
    /// Offset 3 is one 3-byte step past Virware, and each later category adds another 3. Each child
    /// value must therefore fit in three bytes, or its writes would run into the next category.
    /// </summary>
    public unsafe PolicyValuea0fc73cf Trojware
    {
        get
        {
            global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings* __this = (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)this.m_holder.GetValue();

            // The pointer is cast back to the parent type only to pass it as the constructor's
            // void* argument. The address itself is __this plus 3.
            var __result__ = new PolicyValuea0fc73cf(
                this.m_holder,
                (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)((byte*)__this + 3 * sizeof(byte)/*Trojware*/));
            GC.KeepAlive(this);
            return __result__;
        }
    }

    /// <summary>
    /// Third category: 2 × 3 = 6 bytes from the start of the struct.
    /// </summary>
    public unsafe PolicyValuea0fc73cf Malware
    {
        get
        {
            global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings* __this = (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)this.m_holder.GetValue();

            var __result__ = new PolicyValuea0fc73cf(
                this.m_holder,
                (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)((byte*)__this + 6 * sizeof(byte)/*Malware*/));
            GC.KeepAlive(this);
            return __result__;
        }
    }

    /// <summary>
    /// Fourth category: 3 × 3 = 9 bytes from the start.
    /// </summary>
    public unsafe PolicyValuea0fc73cf Adware
    {
        get
        {
            global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings* __this = (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)this.m_holder.GetValue();

            var __result__ = new PolicyValuea0fc73cf(
                this.m_holder,
                (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)((byte*)__this + 9 * sizeof(byte)/*Adware*/));
            GC.KeepAlive(this);
            return __result__;
        }
    }

    /// <summary>
    /// Fifth category: 4 × 3 = 12 bytes from the start.
    /// </summary>
    public unsafe PolicyValuea0fc73cf Pornware
    {
        get
        {
            global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings* __this = (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)this.m_holder.GetValue();

            var __result__ = new PolicyValuea0fc73cf(
                this.m_holder,
                (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)((byte*)__this + 12 * sizeof(byte)/*Pornware*/));
            GC.KeepAlive(this);
            return __result__;
        }
    }

    /// <summary>
    /// Last category at offset 15. Its three bytes end at byte 18, the end of the span this code
    /// uses.
    /// </summary>
    public unsafe PolicyValuea0fc73cf Riskware
    {
        get
        {
            global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings* __this = (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)this.m_holder.GetValue();

            var __result__ = new PolicyValuea0fc73cf(
                this.m_holder,
                (global::ksc_settings_compatibility.kart.TrustedZone.ThreatsSettings*)((byte*)__this + 15 * sizeof(byte)/*Riskware*/));
            GC.KeepAlive(this);
            return __result__;
        }
    }

    /// <summary>
    /// Equal only when all six categories match, checked in declaration order. A mismatch in
    /// Virware returns false without building wrappers for the remaining five.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }

        var o = obj as ThreatsSettings;
        if (o is null)
        {
            return false;
        }

        bool __result__ = default;

        if (
                this.Virware.Equals(o.Virware) &&
                this.Trojware.Equals(o.Trojware) &&
                this.Malware.Equals(o.Malware) &&
                this.Adware.Equals(o.Adware) &&
                this.Pornware.Equals(o.Pornware) &&
                this.Riskware.Equals(o.Riskware))
        {
            __result__ = true;
        }
        else
        {
            __result__ = false;
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return __result__;
    }
}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone
{
/// <summary>
/// Trusted zone settings: a trusted-apps policy value at offset 0, followed by threat settings at
/// offset 20. TrustedApps can be read and assigned, while Threats only returns a wrapper into the
/// same memory.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600")]
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2179508148U)]
public class Settings : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    // Primary constructors.

    internal Settings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 2179508148U)
    {
    }

    // Nested type constructors.

    internal unsafe Settings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 2179508148U)
    {
    }

    /// <summary>
    /// Lets a derived class bind to memory inside an owner under its own struct id.
    /// </summary>
    protected unsafe Settings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    /// <summary>
    /// Lets a derived class wrap a whole holder under its own struct id.
    /// </summary>
    protected Settings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    // Regular members.

    internal unsafe global::ksc_settings_compatibility.kart.TrustedZone.Settings* v()
    {
        // Unchecked cast of the holder's address to the trusted zone settings layout.
        return (global::ksc_settings_compatibility.kart.TrustedZone.Settings*)this.m_holder.GetValue();
    }

    /// <summary>
    /// The getter returns a live view into this struct. The setter copies another value's contents
    /// in, rather than rebinding this struct to that value's memory.
    /// </summary>
    public unsafe PolicyValue5ce8a69b TrustedApps
    {
        get
        {
            global::ksc_settings_compatibility.kart.TrustedZone.Settings* __this = (global::ksc_settings_compatibility.kart.TrustedZone.Settings*)this.m_holder.GetValue();

            // The child shares this holder and starts at offset 0, so changes made through it are
            // changes to this struct.
            var __result__ = new PolicyValue5ce8a69b(
                this.m_holder,
                __this/*TrustedApps*/);
            GC.KeepAlive(this);
            return __result__;
        }

        // The vector is copied by the native PolicyValue_5ce8a69b_Value_SetValue function, then
        // Mandatory and Locked are copied byte by byte. For example, a value with Mandatory true
        // and Locked false leaves bytes 16 and 17 here at 1 and 0. Flag changes made to value
        // afterwards do not reach this struct.
        set
        {
            // value must not be null, since its holder is dereferenced immediately.
            void* __ptr__value = value.m_holder.GetValue();
            // The parent's own address is used unchanged because TrustedApps sits at offset 0,
            // unlike the offset-adjusted setters in SeverityNotifications.
            global::ksc_settings_compatibility.PolicyValueTrustedApps* __this = (global::ksc_settings_compatibility.PolicyValueTrustedApps*)this.m_holder.GetValue();

            // Both addresses are reinterpreted as TrustedAppVector, relying on the vector being
            // the first field of the policy value.
            global::eka.KscSettingsCompatibility.PolicyValue_5ce8a69b_Value_SetValue(
                (global::eka.types.TrustedAppVector*)__this,
                (global::eka.types.TrustedAppVector*)__ptr__value);
            ((byte*)__this)[16] = ((byte*)__ptr__value)[16];
            ((byte*)__this)[17] = ((byte*)__ptr__value)[17];
            GC.KeepAlive(this);
            // value is kept alive too, because its native memory was read above.
            GC.KeepAlive(value);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Returns a ThreatsSettings that shares this holder and starts 20 bytes in. The last byte of
    /// the trusted-apps value used here is byte 17.
    /// </summary>
    public unsafe ThreatsSettings Threats
    {
        get
        {
            global::ksc_settings_compatibility.kart.TrustedZone.Settings* __this = (global::ksc_settings_compatibility.kart.TrustedZone.Settings*)this.m_holder.GetValue();

            // The pointer is cast to the parent type only as a carrier for the address; the child
            // interprets it with its own layout.
            var __result__ = new ThreatsSettings(
                this.m_holder,
                (global::ksc_settings_compatibility.kart.TrustedZone.Settings*)((byte*)__this + 20 * sizeof(byte)/*Threats*/));
            GC.KeepAlive(this);
            return __result__;
        }
    }

    /// <summary>
    /// Compares the trusted-apps policy first and then the six threat categories. The &amp;&amp;
    /// stops at the first difference, so Threats wrappers are not built when TrustedApps differs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }

        var o = obj as Settings;
        if (o is null)
        {
            return false;
        }

        bool __result__ = default;

        // Structure and primitive fields.
        if (
                this.TrustedApps.Equals(o.TrustedApps) &&
                this.Threats.Equals(o.Threats))
        {
            __result__ = true;
        }
        else
        {
            __result__ = false;
        }

        // Both sides stay reachable until the nested comparisons have finished reading native
        // memory.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return __result__;
    }
}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications
{
/// <summary>
/// One notification rule: a 32-bit Id at offset 0, followed by three one-byte flags,
/// SaveToLocalLog, ShowBalloon and SendEmail, at offsets 4, 5 and 6. It is the element type of the
/// list exposed by PolicyValue8415cf9c.Value.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600")]
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2554294085U)]
public class EventNotifications : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    // Primary constructors.

    internal EventNotifications(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 2554294085U)
    {
    }

    // Nested type constructors.

    internal unsafe EventNotifications(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 2554294085U)
    {
    }

    /// <summary>
    /// Lets a derived class bind to memory inside an owner under its own struct id.
    /// </summary>
    protected unsafe EventNotifications(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    /// <summary>
    /// Lets a derived class wrap a whole holder under its own struct id.
    /// </summary>
    protected EventNotifications(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    // Regular members.

    internal unsafe global::ksc_settings_compatibility.kart.Notifications.EventNotifications* v()
    {
        // Unchecked cast of the holder's address to the event notification layout.
        return (global::ksc_settings_compatibility.kart.Notifications.EventNotifications*)this.m_holder.GetValue();
    }

    /// <summary>
    /// Read and written as a raw uint at offset 0 with no conversion, so any value from 0 to
    /// 4294967295 round-trips unchanged.
    /// </summary>
    public unsafe uint Id
    {
        get
        {
            uint __result__ = default;

            __result__ = *(uint*)this.m_holder.GetValue();

            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return __result__;
        }

        set
        {
            *(uint*)this.m_holder.GetValue() = value;

            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Byte 4, immediately after the four-byte Id. Nonzero reads as true, and the setter stores 1
    /// or 0.
    /// </summary>
    public unsafe bool SaveToLocalLog
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __result__ = default;

            __result__ = ((byte*)this.m_holder.GetValue())[4] != 0;

            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return __result__;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            ((byte*)this.m_holder.GetValue())[4] = (byte)(value ? 1 : 0);

            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Byte 5. A stored 7, for example, reads as true and is rewritten as 1 only if the property is
    /// set.
    /// </summary>
    public unsafe bool ShowBalloon
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __result__ = default;

            __result__ = ((byte*)this.m_holder.GetValue())[5] != 0;

            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return __result__;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            ((byte*)this.m_holder.GetValue())[5] = (byte)(value ? 1 : 0);

            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Byte 6, the last flag used by this wrapper.
    /// </summary>
    public unsafe bool SendEmail
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __result__ = default;

            __result__ = ((byte*)this.m_holder.GetValue())[6] != 0;

            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return __result__;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            ((byte*)this.m_holder.GetValue())[6] = (byte)(value ? 1 : 0);

            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// All four fields must match. Id is checked first, so rules with different ids return false
    /// without reading the flag bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }

        var o = obj as EventNotifications;
        if (o is null)
        {
            return false;
        }

        bool __result__ = default;

        // Structure and primitive fields.
        if (
            this.Id == o.Id &&
            this.SaveToLocalLog == o.SaveToLocalLog &&
            this.ShowBalloon == o.ShowBalloon &&
            this.SendEmail == o.SendEmail)
        {
            __result__ = true;
        }
        else
        {
            __result__ = false;
        }

        // Both wrappers stay reachable until every field read above has finished.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return __result__;
    }
}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
/// <summary>
/// Policy entry whose payload is a list of EventNotifications. It has the same shape as
/// PolicyValue5ce8a69b: vector at offset 0, Mandatory at 16 and Locked at 17. SeverityNotifications
/// holds four of these, 20 bytes apart.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600")]
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2216021916U)]
public class PolicyValue8415cf9c : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    // Primary constructors.

    internal PolicyValue8415cf9c(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 2216021916U)
    {
    }

    // Nested type constructors.

    internal unsafe PolicyValue8415cf9c(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 2216021916U)
    {
    }

    /// <summary>
    /// Lets a derived class bind to memory inside an owner under its own struct id.
    /// </summary>
    protected unsafe PolicyValue8415cf9c(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    /// <summary>
    /// Lets a derived class wrap a whole holder under its own struct id.
    /// </summary>
    protected PolicyValue8415cf9c(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    // Regular members.

    internal unsafe global::ksc_settings_compatibility.PolicyValueEventNotifications* v()
    {
        // Typed as PolicyValueEventNotifications, the native struct behind this wrapper.
        return (global::ksc_settings_compatibility.PolicyValueEventNotifications*)this.m_holder.GetValue();
    }

    /// <summary>
    /// Returns a KartEventNotificationsList over a field reference to this holder and the vector at
    /// offset 0. Nothing is copied here, and each get creates a new list object.
    /// </summary>
    public unsafe System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications.EventNotifications> Value
    {
        get
        {
            void* __ptr_Value = this.m_holder.GetValue();

            var __result__ = new NorveVia.Platform.NativeInterop.Details.KartEventNotificationsList(
                new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(
                    this.m_holder,
                    __ptr_Value));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return __result__;
        }
    }

    /// <summary>
    /// One byte at offset 16, read as nonzero for true and written as 1 or 0.
    /// </summary>
    public unsafe bool Mandatory
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __result__ = default;

            __result__ = ((byte*)this.m_holder.GetValue())[16] != 0;

            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return __result__;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            ((byte*)this.m_holder.GetValue())[16] = (byte)(value ? 1 : 0);

            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// One byte at offset 17, directly after Mandatory, with the same encoding.
    /// </summary>
    public unsafe bool Locked
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __result__ = default;

            __result__ = ((byte*)this.m_holder.GetValue())[17] != 0;

            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return __result__;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            ((byte*)this.m_holder.GetValue())[17] = (byte)(value ? 1 : 0);

            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Order matters in SequenceEqual: the same rules in a different order make two values unequal.
    /// Each element pair is compared with EventNotifications.Equals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }

        var o = obj as PolicyValue8415cf9c;
        if (o is null)
        {
            return false;
        }

        bool __result__ = default;

        // Structure and primitive fields.
        if (
            this.Value.SequenceEqual(o.Value) &&
            this.Mandatory == o.Mandatory &&
            this.Locked == o.Locked)
        {
            __result__ = true;
        }
        else
        {
            __result__ = false;
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return __result__;
    }
}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications
{
/// <summary>
/// Four PolicyValue8415cf9c blocks for Critical, FunctionalFailure, Important and Informational at
/// offsets 0, 20, 40 and 60, so each block spans 20 bytes. Each getter returns a wrapper into this
/// struct's memory. Each setter copies another value's vector and flags into the matching block.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600")]
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1521763656U)]
public class SeverityNotifications : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    // Primary constructors.

    internal SeverityNotifications(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 1521763656U)
    {
    }

    // Nested type constructors.

    internal unsafe SeverityNotifications(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 1521763656U)
    {
    }

    /// <summary>
    /// Lets a derived class bind to memory inside an owner under its own struct id.
    /// </summary>
    protected unsafe SeverityNotifications(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    /// <summary>
    /// Lets a derived class wrap a whole holder under its own struct id.
    /// </summary>
    protected SeverityNotifications(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    // Regular members.

    internal unsafe global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications* v()
    {
        // Unchecked cast of the holder's address to the severity notifications layout.
        return (global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)this.m_holder.GetValue();
    }

    /// <summary>
    /// First block at offset 0, so the child uses the holder's address unchanged.
    /// </summary>
    public unsafe PolicyValue8415cf9c Critical
    {
        get
        {
            global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications* __this = (global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)this.m_holder.GetValue();

            var __result__ = new PolicyValue8415cf9c(
                this.m_holder,
                __this/*Critical*/);
            GC.KeepAlive(this);
            return __result__;
        }

        // Copies rather than rebinds: the vector goes through the native setter, and Mandatory and
        // Locked are copied into bytes 16 and 17. value must not be null.
        set
        {
            void* __ptr__value = value.m_holder.GetValue();
            global::ksc_settings_compatibility.PolicyValueEventNotifications* __this = (global::ksc_settings_compatibility.PolicyValueEventNotifications*)this.m_holder.GetValue();

            // Both addresses are treated as EventNotificationsVector, relying on the vector being
            // the first field of each policy value.
            global::eka.KscSettingsCompatibility.PolicyValue_8415cf9c_Value_SetValue(
                (global::eka.types.EventNotificationsVector*)__this,
                (global::eka.types.EventNotificationsVector*)__ptr__value);
            ((byte*)__this)[16] = ((byte*)__ptr__value)[16];
            ((byte*)__this)[17] = ((byte*)__ptr__value)[17];
            GC.KeepAlive(this);
            // value is kept alive because its vector and flag bytes were read above.
            GC.KeepAlive(value);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Second block, 20 bytes in, directly after Critical's 20-byte span.
    /// </summary>
    public unsafe PolicyValue8415cf9c FunctionalFailure
    {
        get
        {
            global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications* __this = (global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)this.m_holder.GetValue();

            var __result__ = new PolicyValue8415cf9c(
                this.m_holder,
                (global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((byte*)__this + 20 * sizeof(byte)/*FunctionalFailure*/));
            GC.KeepAlive(this);
            return __result__;
        }

        set
        {
            void* __ptr__value = value.m_holder.GetValue();
            // Target is the base address plus 20, so the copied flags land at bytes 36 and 37 of
            // the whole struct (20 + 16 and 20 + 17).
            global::ksc_settings_compatibility.PolicyValueEventNotifications* __this = (global::ksc_settings_compatibility.PolicyValueEventNotifications*)((byte*)this.m_holder.GetValue() + 20 * sizeof(byte)/*FunctionalFailure*/);

            global::eka.KscSettingsCompatibility.PolicyValue_8415cf9c_Value_SetValue(
                (global::eka.types.EventNotificationsVector*)__this,
                (global::eka.types.EventNotificationsVector*)__ptr__value);
            ((byte*)__this)[16] = ((byte*)__ptr__value)[16];
            ((byte*)__this)[17] = ((byte*)__ptr__value)[17];
            GC.KeepAlive(this);
            // Keeps the source wrapper reachable until its memory has been read.
            GC.KeepAlive(value);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Third block, at 2 × 20 = 40 bytes from the start.
    /// </summary>
    public unsafe PolicyValue8415cf9c Important
    {
        get
        {
            global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications* __this = (global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)this.m_holder.GetValue();

            var __result__ = new PolicyValue8415cf9c(
                this.m_holder,
                (global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((byte*)__this + 40 * sizeof(byte)/*Important*/));
            GC.KeepAlive(this);
            return __result__;
        }

        set
        {
            void* __ptr__value = value.m_holder.GetValue();
            // Target is the base address plus 40, so the copied flags land at bytes 56 and 57 of
            // the whole struct.
            global::ksc_settings_compatibility.PolicyValueEventNotifications* __this = (global::ksc_settings_compatibility.PolicyValueEventNotifications*)((byte*)this.m_holder.GetValue() + 40 * sizeof(byte)/*Important*/);

            global::eka.KscSettingsCompatibility.PolicyValue_8415cf9c_Value_SetValue(
                (global::eka.types.EventNotificationsVector*)__this,
                (global::eka.types.EventNotificationsVector*)__ptr__value);
            ((byte*)__this)[16] = ((byte*)__ptr__value)[16];
            ((byte*)__this)[17] = ((byte*)__ptr__value)[17];
            GC.KeepAlive(this);
            // Keeps the source wrapper reachable until its memory has been read.
            GC.KeepAlive(value);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Fourth and last block, at 3 × 20 = 60 bytes from the start.
    /// </summary>
    public unsafe PolicyValue8415cf9c Informational
    {
        get
        {
            global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications* __this = (global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)this.m_holder.GetValue();

            var __result__ = new PolicyValue8415cf9c(
                this.m_holder,
                (global::ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((byte*)__this + 60 * sizeof(byte)/*Informational*/));
            GC.KeepAlive(this);
            return __result__;
        }

        set
        {
            void* __ptr__value = value.m_holder.GetValue();
            // Target is the base address plus 60, so the copied flags land at bytes 76 and 77 of
            // the whole struct.
            global::ksc_settings_compatibility.PolicyValueEventNotifications* __this = (global::ksc_settings_compatibility.PolicyValueEventNotifications*)((byte*)this.m_holder.GetValue() + 60 * sizeof(byte)/*Informational*/);

            global::eka.KscSettingsCompatibility.PolicyValue_8415cf9c_Value_SetValue(
                (global::eka.types.EventNotificationsVector*)__this,
                (global::eka.types.EventNotificationsVector*)__ptr__value);
            ((byte*)__this)[16] = ((byte*)__ptr__value)[16];
            ((byte*)__this)[17] = ((byte*)__ptr__value)[17];
            GC.KeepAlive(this);
            // Keeps the source wrapper reachable until its memory has been read.
            GC.KeepAlive(value);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Compares the four severity blocks from Critical to Informational. Each step builds fresh
    /// child wrappers and runs PolicyValue8415cf9c.Equals, and the first difference ends the chain
    /// with false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }

        var o = obj as SeverityNotifications;
        if (o is null)
        {
            return false;
        }

        bool __result__ = default;

        if (
                this.Critical.Equals(o.Critical) &&
                this.FunctionalFailure.Equals(o.FunctionalFailure) &&
                this.Important.Equals(o.Important) &&
                this.Informational.Equals(o.Informational))
        {
            __result__ = true;
        }
        else
        {
            __result__ = false;
        }

        // Both sides stay reachable until every nested list and flag read has finished.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        return __result__;
    }
}
}
