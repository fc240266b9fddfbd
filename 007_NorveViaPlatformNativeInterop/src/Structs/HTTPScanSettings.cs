/*
 * Exposes the HTTP-scan settings block on top of the fields inherited from TaskSettings; this
 * class's accessors cover offsets 48 to 239 of the 240-byte Size. Scalar properties read raw
 * memory from Holder.GetValue() and write through base helpers that take an explicit offset and
 * width. The embedded HTTPSettings block and the TrustedSites list come back as wrappers from
 * PragueStructHelper over the same memory. Assigning the embedded block goes through op_Assign on
 * that wrapper rather than rebinding the property.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// HSCAN settings
    /// </summary>
    [NativeStructInfo(Id = 0xBF875000u, Size = 240u)]
    public class HTTPScanSettings : TaskSettings
    {
        /// <summary>
        /// Http settings
        /// </summary>
        public virtual HTTPSettings HTTPSettings
        {
            // The embedded struct starts at 48 and is 148 bytes long, so it ends at 195 and
            // DefaultDenyEnabled begins right after it at 196.
            get
            {
                HTTPSettings result = PragueStructHelper.GetPragueStructStaticValue<HTTPSettings>(Holder, 48u, 148u, 0u);
                GC.KeepAlive(this);
                return result;
            }
            // The setter does not store value; it calls op_Assign on the wrapper the getter
            // returns for the embedded block at offset 48.
            set
            {
                this.HTTPSettings.op_Assign(value);
            }
        }

        /// <summary>
        /// Flag that indicates whether default deny enabled or not
        /// </summary>
        public virtual bool DefaultDenyEnabled
        {
            // Only the first byte at 196 is tested, and any nonzero byte means true; the setter is
            // given a 4-byte width, so the flag's slot runs to 199 and ScanAction starts at 200.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 196) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 196u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Scan action value
        /// </summary>
        public virtual uint ScanAction
        {
            // A plain 4-byte read at 200; the value is handed back as raw bits, with no range
            // check or enum mapping.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 200);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 200u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Web checker value
        /// </summary>
        public virtual uint WebCheckerMode
        {
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 204);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 204u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Flag that indicates whether enable trusted sites or not
        /// </summary>
        public virtual bool UseTrustedSites
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 208) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 208u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Trusted sites list
        /// </summary>
        public virtual IExtendedList<AsBwListRule> TrustedSites
        {
            // The list header takes 12 bytes, from 212 to 223. There is no setter, so callers
            // change trusted sites through the returned IExtendedList; the trailing 5 is passed to
            // the helper as given.
            get
            {
                IExtendedList<AsBwListRule> result = PragueStructHelper.GetPragueStructListStaticValue<AsBwListRule>(Holder, 212u, 12u, 5u);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Emulation level idx
        /// </summary>
        public virtual uint EmulEnable
        {
            // EmulEnable, EmulValue and EmulScriptValue sit back to back at 224, 228 and 232,
            // directly after the list.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 224);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 224u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Emulator Level value
        /// </summary>
        public virtual uint EmulValue
        {
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 228);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 228u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Emulator Script Level value
        /// </summary>
        public virtual uint EmulScriptValue
        {
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 232);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 232u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Force silent mode flag
        /// </summary>
        public virtual bool ForceSilentMode
        {
            // ForceSilentMode at 236 with a width of 4 ends at 239, which exactly fills the
            // 240-byte Size declared on the class.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 236) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 236u, 4u);
                GC.KeepAlive(this);
            }
        }
    }
}
