/*
 * Wraps five small native policy values, each holding one value at the start of its native block
 * and compared for equality together with Mandatory and Locked. Four classes read and write that
 * value as a 32-bit int cast to an ApplicationSettings enum, and PolicyValuee0512ae reads and
 * writes a single byte. Every class follows the same pattern: constructors that tag the base with
 * a fixed struct id, a NativePointer typed view, a Value property that touches native memory
 * directly, and an Equals override.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0x3714f2f6)]
    public partial class PresetPolicyValue : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The construction scheme matches the other wrappers: holder-only, or owner plus an
        /// existing pointer, with the id fixed to the attribute's value; the protected overloads
        /// take an id from a derived class.
        /// </summary>
        internal PresetPolicyValue(IStructHolder holder)
            : base(holder, 0x3714f2f6)
        {
        }

        internal unsafe PresetPolicyValue(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x3714f2f6)
        {
        }

        protected unsafe PresetPolicyValue(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PresetPolicyValue(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// The returned pointer has the same address that Value reads from; the cast only changes
        /// how the memory is typed.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SmallBlock06* NativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock06*)GetNativeValue();
        }

        public unsafe ApplicationSettings.PresetType Value
        {
            get
            {
                // Value sits at offset 0 as a 32-bit int, and the enum cast does not validate it,
                // so a stored number with no matching PresetType member comes back unchanged; for
                // example, 7 reads as (PresetType)7.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (ApplicationSettings.PresetType)result;
            }

            // Writes the enum's int value over the first four bytes with no range check, so
            // whatever value is passed is stored.
            set
            {
                *(int*)GetNativeValue() = (int)value;
                // Keeps the wrapper reachable until the native write has completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The bool result is marshalled as a single byte when it crosses to native code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The as cast also accepts derived classes, and any other type gives false.
            PresetPolicyValue value = obj as PresetPolicyValue;
            if (value == null)
            {
                return false;
            }

            // All three parts must match, and the && chain stops at the first mismatch; for
            // example, equal Values with different Mandatory flags give false without reading
            // Locked.
            bool result = ((Value == value.Value && Mandatory == value.Mandatory) && Locked == value.Locked) ? true : false;
            // Keeps both wrappers reachable until all the property reads above have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 0x215a0961)]
    public partial class PolicyValue215a0961 : EkaStruct, IUnknownStruct
    {
        internal PolicyValue215a0961(IStructHolder holder)
            : base(holder, 0x215a0961)
        {
        }

        internal unsafe PolicyValue215a0961(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x215a0961)
        {
        }

        protected unsafe PolicyValue215a0961(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValue215a0961(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// This class is typed as SmallBlock10 but has the same int-at-offset-0 layout that Value
        /// reads.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SmallBlock10* NativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock10*)GetNativeValue();
        }

        public unsafe ApplicationSettings.ScheduleMode Value
        {
            get
            {
                // Reads the int at offset 0 as a ScheduleMode, and a number with no matching
                // member passes through the cast as is.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (ApplicationSettings.ScheduleMode)result;
            }

            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PolicyValue215a0961 value = obj as PolicyValue215a0961;
            if (value == null)
            {
                return false;
            }

            // Uses the same three-part comparison and short-circuit order as
            // PresetPolicyValue.Equals.
            bool result = ((Value == value.Value && Mandatory == value.Mandatory) && Locked == value.Locked) ? true : false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 0x22f7ff7d)]
    public partial class PolicyValue22f7ff7d : EkaStruct, IUnknownStruct
    {
        internal PolicyValue22f7ff7d(IStructHolder holder)
            : base(holder, 0x22f7ff7d)
        {
        }

        internal unsafe PolicyValue22f7ff7d(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x22f7ff7d)
        {
        }

        protected unsafe PolicyValue22f7ff7d(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValue22f7ff7d(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// This class is typed as SmallBlock11, and Value again reads the first four bytes.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SmallBlock11* NativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock11*)GetNativeValue();
        }

        public unsafe ApplicationSettings.ScheduleType Value
        {
            get
            {
                // Reads the int at offset 0 as a ScheduleType, with no check that it names a
                // defined member.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (ApplicationSettings.ScheduleType)result;
            }

            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PolicyValue22f7ff7d value = obj as PolicyValue22f7ff7d;
            if (value == null)
            {
                return false;
            }

            // Value is compared first, then Mandatory, then Locked, and the comparison stops at
            // the first mismatch.
            bool result = ((Value == value.Value && Mandatory == value.Mandatory) && Locked == value.Locked) ? true : false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 0xb6b9852d)]
    public partial class PolicyValueb6b9852d : EkaStruct, IUnknownStruct
    {
        internal PolicyValueb6b9852d(IStructHolder holder)
            : base(holder, 0xb6b9852d)
        {
        }

        internal unsafe PolicyValueb6b9852d(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0xb6b9852d)
        {
        }

        protected unsafe PolicyValueb6b9852d(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValueb6b9852d(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// This class is typed as SmallBlock09, and Value reads an int at its start.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SmallBlock09* NativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock09*)GetNativeValue();
        }

        public unsafe ApplicationSettings.ScheduleEvery Value
        {
            get
            {
                // Reads the int at offset 0 as a ScheduleEvery, and an unmatched number is
                // returned unchanged.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (ApplicationSettings.ScheduleEvery)result;
            }

            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PolicyValueb6b9852d value = obj as PolicyValueb6b9852d;
            if (value == null)
            {
                return false;
            }

            // Uses the same three-part, short-circuiting comparison as the other policy values.
            bool result = ((Value == value.Value && Mandatory == value.Mandatory) && Locked == value.Locked) ? true : false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 0x0e0512ae)]
    public partial class PolicyValuee0512ae : EkaStruct, IUnknownStruct
    {
        internal PolicyValuee0512ae(IStructHolder holder)
            : base(holder, 0x0e0512ae)
        {
        }

        internal unsafe PolicyValuee0512ae(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x0e0512ae)
        {
        }

        protected unsafe PolicyValuee0512ae(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValuee0512ae(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// This class is typed as NativeByteValue, matching the single byte that Value reads.
        /// </summary>
        internal unsafe ksc_settings_compatibility.NativeByteValue* NativePointer()
        {
            return (ksc_settings_compatibility.NativeByteValue*)GetNativeValue();
        }

        public unsafe byte Value
        {
            get
            {
                // Only the byte at offset 0 is read, with no conversion, so the full 0 to 255
                // range round-trips through the setter unchanged.
                byte result = *(byte*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }

            // Overwrites only that first byte and leaves the rest of the native block untouched.
            set
            {
                *(byte*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PolicyValuee0512ae value = obj as PolicyValuee0512ae;
            if (value == null)
            {
                return false;
            }

            // Compares the byte values numerically, then Mandatory and Locked, stopping at the
            // first mismatch as the other classes do.
            bool result = ((Value == value.Value && Mandatory == value.Mandatory) && Locked == value.Locked) ? true : false;
            // Keeps both wrappers reachable until the property reads above are done with native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
