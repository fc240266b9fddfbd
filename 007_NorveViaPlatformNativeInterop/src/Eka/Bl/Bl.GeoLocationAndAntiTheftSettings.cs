/*
 * Managed wrappers for two small native structs whose fields are read and written directly in
 * native memory from the holder's pointer. GeoLocation stores latitude and longitude as doubles at
 * offsets 0 and 0x08; AntiTheftSettings stores a single enabled flag byte at offset 0. Public
 * parameterless constructors allocate a fresh native struct by type id through
 * NativePragueStruct.Create, and Equals compares field values rather than references.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 0x50ECE0D9)]
    public class GeoLocation : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Allocates a new native GeoLocation of type 0x50ECE0D9 and wraps it.
        /// </summary>
        public GeoLocation() : this(NativePragueStruct.Create(0x50ECE0D9)) { }

        internal GeoLocation(IStructHolder holder) : base(holder, 0x50ECE0D9) { }

        internal unsafe GeoLocation(IStructHolder owner, void* pointer) : base(owner, pointer, 0x50ECE0D9) { }

        protected unsafe GeoLocation(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected GeoLocation(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe bl.GeoLocation* v()
        {
            return ((bl.GeoLocation*)m_holder.GetValue());
        }

        public unsafe double Latitude {
            get {
                // Latitude is the struct's first field, read straight from the holder's pointer.
                double latitude = (*(double*)m_holder.GetValue());
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return latitude;
            }
            set {
                *(double*)m_holder.GetValue() = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }

        }
        public unsafe double Longitude {
            get {
                // Longitude sits at byte 0x08, right after the 8-byte latitude.
                double longitude = (*(double*)((byte*)m_holder.GetValue() + 0x08));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return longitude;
            }
            set {
                *(double*)((byte*)m_holder.GetValue() + 0x08) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Uses double ==, so a NaN coordinate makes a location unequal to every location, itself
        /// included, while 0.0 and -0.0 compare equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.GeoLocation other = obj as NorveVia.Platform.NativeInterop.Eka.Bl.GeoLocation;
            if (other == null) {
                return false;
            }
            bool isEqual;
            if (((Latitude == other.Latitude) && (Longitude == other.Longitude))) {
                isEqual = true;
            } else {
                isEqual = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return isEqual;
        }
    }

    [NativeStructInfo(Id = 0x86F0A1BC)]
    public class AntiTheftSettings : EkaStruct, IUnknownStruct
    {
        internal AntiTheftSettings(IStructHolder holder) : base(holder, 0x86F0A1BC) { }

        /// <summary>
        /// A new native record, as the anti-theft settings controller starts from.
        /// </summary>
        public AntiTheftSettings() : this(NativePragueStruct.Create(0x86F0A1BC)) { }

        internal unsafe AntiTheftSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x86F0A1BC) { }

        protected unsafe AntiTheftSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected AntiTheftSettings(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe bl.AntiTheftSettings* v()
        {
            return ((bl.AntiTheftSettings*)m_holder.GetValue());
        }

        public unsafe bool IsEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // Any nonzero byte reads as true, so a native value of 2 counts as enabled.
                bool isEnabled = ((*(byte*)m_holder.GetValue()) != 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return isEnabled;
            }
            // Writes a one-byte C# bool, 1 for true and 0 for false.
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                *(bool*)m_holder.GetValue() = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }

        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.AntiTheftSettings other = obj as NorveVia.Platform.NativeInterop.Eka.Bl.AntiTheftSettings;
            if (other == null) {
                return false;
            }
            // Equal when both flags read the same, so native bytes 1 and 2 compare equal.
            bool isEqual = (IsEnabled == other.IsEnabled);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return isEqual;
        }
    }
}
