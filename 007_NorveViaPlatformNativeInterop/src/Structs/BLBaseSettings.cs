/*
 * Exposes a fixed 576-byte native settings block as typed properties, reading and writing each
 * field in place at a fixed byte offset from the address returned by Holder.GetValue(). Flags and
 * 32-bit counters are read with unsafe pointer arithmetic and written through NativeMarshal
 * helpers that take the same offset and a 4-byte width. Strings and nested settings blocks go
 * through NativeMarshal conversion routines in both directions. Nothing is cached on the managed
 * side, so every get reflects the current native bytes and every set changes them at once. Each
 * accessor ends with GC.KeepAlive calls so the wrapper stays reachable until its native access has
 * finished.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;

/// <summary>
/// Size 576 matches the layout: the last field, EnableDeviceGuardCompatibility, starts at 572, and
/// its 4-byte slot ends at 572 + 4 = 576. No property here reads below offset 48. Properties are
/// declared out of offset order (EnablePPL at 60 appears near the end), so find neighbours by
/// offset, not by position, before adding or moving a field.
/// </summary>
[NativeStructInfo(Id = 2229248u, Size = 576u)]
public class BLBaseSettings : TaskSettings
{
    /// <summary>
    /// Flag in the 4-byte slot at offset 48. Every bool getter here tests only the first byte of
    /// its slot against zero, so any nonzero byte there reads as true. The setter hands the helper
    /// the whole slot width of 4.
    /// </summary>
    public virtual unsafe bool RunAtSystemStartup
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // Holder is read once into a local, so the object that gets dereferenced is the same
            // one kept alive below.
            var holder = Holder;
            // GetValue() yields the base address of the native block. Casting it to IntPtr and
            // adding 48 addresses this field, then one byte is read and compared with zero.
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 48) != 0;
            // Keeping holder and this reachable until after the raw read stops the garbage
            // collector from collecting them, and running any finalizer, while the pointer is
            // still in use.
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // The helper receives the value, the holder, the field offset and the slot width of 4
            // bytes; this offset must stay equal to the one the getter reads.
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 48u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 52, directly after RunAtSystemStartup; same single-byte read and 4-byte
    /// write as the other flags.
    /// </summary>
    public virtual unsafe bool EnableSelfProtection
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 52) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 52u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 56. The next slots, 60 and 64, belong to EnablePPL and IsPPLAvailable,
    /// which are declared much further down.
    /// </summary>
    public virtual unsafe bool AllowServiceStop
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 56) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 56u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 68, next to the 32-bit BatterySafeLimit at 72; this class reads and
    /// writes the two independently and does not link them.
    /// </summary>
    public virtual unsafe bool BatterySafe
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 68) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 68u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 72. The getter reads it as a signed int and then casts it to
    /// uint.
    /// </summary>
    public virtual unsafe uint BatterySafeLimit
    {
        get
        {
            var holder = Holder;
            // Reading through int* and casting keeps the bit pattern in the default unchecked
            // context: stored bytes FF FF FF FF read as -1 and come back as 4294967295.
            var result = *(int*)((System.IntPtr)holder.GetValue() + 72);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            // Written through the uint helper with width 4, matching the 4-byte read in the
            // getter.
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 72u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 76; its 32-bit companion QBSpanPeriod follows at 80.
    /// </summary>
    public virtual unsafe bool QBSpan
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 76) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 76u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 80, read as int and reinterpreted as uint like the other
    /// counters.
    /// </summary>
    public virtual unsafe uint QBSpanPeriod
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 80);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 80u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 84; QBSizeVal follows at 88.
    /// </summary>
    public virtual unsafe bool QBSize
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 84) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 84u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 88; FullReport begins at 92 directly after it.
    /// </summary>
    public virtual unsafe uint QBSizeVal
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 88);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 88u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Declared here but stored at offset 472, between RemovableDrivesAutoScanDisableScanStopping
    /// (468) and Ins_ActivationCode (476).
    /// </summary>
    public virtual unsafe uint Ins_InitMode
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 472);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 472u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 92.
    /// </summary>
    public virtual unsafe bool FullReport
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 92) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 92u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 96; BasesOldPeriod sits right after it at 100.
    /// </summary>
    public virtual unsafe uint BasesVeryOldPeriod
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 96);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 96u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 100, using the same signed read and uint cast.
    /// </summary>
    public virtual unsafe uint BasesOldPeriod
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 100);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 100u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 104; EnableNotificationsSound follows at 108.
    /// </summary>
    public virtual unsafe bool EnableNotifications
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 104) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 104u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 108, read and written on its own, independent of EnableNotifications.
    /// </summary>
    public virtual unsafe bool EnableNotificationsSound
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 108) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 108u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 112. The nested PasswordProtectionSettings block lives separately, at
    /// 152.
    /// </summary>
    public virtual unsafe bool EnablePswrdProtect
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 112) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 112u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 116.
    /// </summary>
    public virtual unsafe bool EnableInteraction
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 116) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 116u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 120.
    /// </summary>
    public virtual unsafe bool Interactive
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 120) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 120u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 124, the last flag before the 16-byte GamingModeSettings block that
    /// starts at 128.
    /// </summary>
    public virtual unsafe bool DeleteSuspicious
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 124) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 124u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Nested 72-byte block at offsets 152 to 223 (152 + 72 = 224), where AskWhenSaveSetting
    /// begins. Each get obtains it through NativeMarshal from the holder.
    /// </summary>
    public virtual PasswordProtectionSettings PasswordProtectionSettings
    {
        get
        {
            // The holder, the start offset 152 and the byte length 72 identify the nested block;
            // these must agree with the layout of its neighbours.
            var result = NativeMarshal.structvalue_to_managed_out_PasswordProtectionSettings(Holder, 152u, 72u, 19u);

            GC.KeepAlive(this);
            return result;
        }

        // The setter does not swap in a new block: it reads the current nested object through the
        // getter and calls op_Assign on it with value.
        set => PasswordProtectionSettings.op_Assign(value);
    }

    /// <summary>
    /// Flag slot at offset 224, the first field after the nested password block.
    /// </summary>
    public virtual unsafe bool AskWhenSaveSetting
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 224) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 224u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 228.
    /// </summary>
    public virtual unsafe bool AskWhenExitApp
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 228) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 228u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 232.
    /// </summary>
    public virtual unsafe bool AskForParCtl
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 232) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 232u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 236; the 12-byte OPEP string starts at 240.
    /// </summary>
    public virtual unsafe bool AskOnUninstall
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 236) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 236u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// String held in a 12-byte field at offsets 240 to 251, just before NSettings at 252.
    /// </summary>
    public virtual string OPEP
    {
        get
        {
            // Reads through NativeMarshal with offset 240 and length 12.
            var result = NativeMarshal.structvalue_to_out_string(Holder, 240u, 12u, 24u);

            GC.KeepAlive(this);
            return result;
        }

        set
        {
            // Writes with the same offset 240 and length 12 the getter uses, so the two stay
            // paired whenever the layout changes.
            NativeMarshal.managedstring_to_structvalue(value, Holder, 240u, 12u);

            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Nested 44-byte block at offsets 252 to 295 (252 + 44 = 296). The setter assigns into the
    /// object the getter returns, through op_Assign.
    /// </summary>
    public virtual BLNotifySettings NSettings
    {
        get
        {
            var result = NativeMarshal.structvalue_to_managed_out_BLNotifySettings(Holder, 252u, 44u, 25u);

            GC.KeepAlive(this);
            return result;
        }

        set => NSettings.op_Assign(value);
    }

    /// <summary>
    /// The setter follows the same pattern as the other nested blocks: op_Assign is called on the
    /// object the getter returns for offset 300.
    /// </summary>
    public virtual ProxySettings ProxySettings
    {
        get
        {
            // ProxySettings spans 300 to 363 (300 + 64 = 364). Daldario_ID starts at 364.
            var result = NativeMarshal.structvalue_to_managed_out_ProxySettings(Holder, 300u, 64u, 26u);

            GC.KeepAlive(this);
            return result;
        }

        set => ProxySettings.op_Assign(value);
    }

    /// <summary>
    /// Flag slot at offset 376, right after Daldario_ID ends and before the Report block at 380.
    /// </summary>
    public virtual unsafe bool UseVirtualKdb
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 376) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 376u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Nested 72-byte block at offsets 380 to 451 (380 + 72 = 452), followed by
    /// RemovableDrivesAutoScanMode at 452.
    /// </summary>
    public virtual BLReportSettings Report
    {
        get
        {
            var result = NativeMarshal.structvalue_to_managed_out_BLReportSettings(Holder, 380u, 72u, 28u);

            GC.KeepAlive(this);
            return result;
        }

        // Assigns into the nested report object fetched by the getter rather than replacing it.
        set => Report.op_Assign(value);
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 452, opening a run of removable-drive fields that ends with
    /// the flag at 468.
    /// </summary>
    public virtual unsafe uint RemovableDrivesAutoScanMode
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 452);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 452u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 456, beside the size limit at 460; the two are stored and accessed
    /// independently here.
    /// </summary>
    public virtual unsafe bool RemovableDrivesAutoScanCheckSize
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 456) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 456u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 460; the same signed read and uint cast apply.
    /// </summary>
    public virtual unsafe uint RemovableDrivesAutoScanMaxSizeMB
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 460);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 460u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 464.
    /// </summary>
    public virtual unsafe bool RemovableDrivesAutoScanShowProgressBar
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 464) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 464u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 468, the last removable-drive field before Ins_InitMode at 472.
    /// </summary>
    public virtual unsafe bool RemovableDrivesAutoScanDisableScanStopping
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 468) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 468u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// String in a 12-byte field at offsets 476 to 487 (476 + 12 = 488), directly before
    /// Ins_UcpAccountType.
    /// </summary>
    public virtual string Ins_ActivationCode
    {
        get
        {
            var result = NativeMarshal.structvalue_to_out_string(Holder, 476u, 12u, 34u);

            GC.KeepAlive(this);
            return result;
        }

        set
        {
            // Must use the same offset and length as the getter, 476 and 12.
            NativeMarshal.managedstring_to_structvalue(value, Holder, 476u, 12u);

            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 488.
    /// </summary>
    public virtual unsafe uint Ins_UcpAccountType
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 488);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 488u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 492, the start of a run of idle-related fields up to 504.
    /// </summary>
    public virtual unsafe uint IdleTasksDelay
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 492);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 492u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 496.
    /// </summary>
    public virtual unsafe uint MaxIdleTasksDuration
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 496);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 496u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 500, between the two idle counters at 496 and 504.
    /// </summary>
    public virtual unsafe bool EnableIdleScan
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 500) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 500u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 504.
    /// </summary>
    public virtual unsafe uint MinIdleScanInterval
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 504);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 504u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 144, which sits right after GamingModeSettings ends (128 + 16 = 144),
    /// although it is declared here.
    /// </summary>
    public virtual unsafe bool EnableQscan
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 144) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 144u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 148, the last field before the password block at 152.
    /// </summary>
    public virtual unsafe bool EnableBackgroundScan
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 148) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 148u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Nested 16-byte block at offsets 128 to 143. The setter assigns into the object the getter
    /// returns, through op_Assign.
    /// </summary>
    public virtual DndSettings GamingModeSettings
    {
        get
        {
            var result = NativeMarshal.structvalue_to_managed_out_DndSettings(Holder, 128u, 16u, 42u);

            GC.KeepAlive(this);
            return result;
        }

        set => GamingModeSettings.op_Assign(value);
    }

    /// <summary>
    /// Handled like OPEP and Ins_ActivationCode: a 12-byte string field accessed through
    /// NativeMarshal in both directions.
    /// </summary>
    public virtual string Daldario_ID
    {
        get
        {
            // Daldario_ID occupies 364 to 375 (364 + 12 = 376). UseVirtualKdb at 376 follows it.
            var result = NativeMarshal.structvalue_to_out_string(Holder, 364u, 12u, 43u);

            GC.KeepAlive(this);
            return result;
        }

        set
        {
            // Uses the same offset 364 and length 12 as the getter.
            NativeMarshal.managedstring_to_structvalue(value, Holder, 364u, 12u);

            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 508, following MinIdleScanInterval at 504.
    /// </summary>
    public virtual unsafe bool EnableAutoStartupDelay
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 508) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 508u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 512, using the same signed read and uint cast.
    /// </summary>
    public virtual unsafe uint NewVersionUpdateMode
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 512);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 512u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 516.
    /// </summary>
    public virtual unsafe bool UseK2BIntegration
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 516) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 516u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 520; UserEventSendTimeout follows at 524.
    /// </summary>
    public virtual unsafe uint UserEventCacheAmount
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 520);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 520u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Unsigned 32-bit value at offset 524.
    /// </summary>
    public virtual unsafe uint UserEventSendTimeout
    {
        get
        {
            var holder = Holder;
            var result = *(int*)((System.IntPtr)holder.GetValue() + 524);
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return (uint)result;
        }

        set
        {
            NativeMarshal.bytestoconvert_out_uint(value, Holder, 524u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 528.
    /// </summary>
    public virtual unsafe bool SendUpdaterErrors
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 528) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 528u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 532.
    /// </summary>
    public virtual unsafe bool DisableIpmUpdateAfterLicenseExpiration
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 532) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 532u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 296, filling the gap between NSettings (ends at 295) and ProxySettings
    /// (starts at 300), although it is declared near the end.
    /// </summary>
    public virtual unsafe bool LimitTrafficOnMeteredConnections
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 296) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 296u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 536.
    /// </summary>
    public virtual unsafe bool PreventControlFromRAT
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 536) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 536u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 540.
    /// </summary>
    public virtual unsafe bool LimitNotificationsInChildSession
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 540) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 540u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 60, between AllowServiceStop (56) and IsPPLAvailable (64), declared far
    /// from those neighbours.
    /// </summary>
    public virtual unsafe bool EnablePPL
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 60) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 60u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 64. It has a public setter that writes the slot like any other flag, so
    /// it can be changed from managed code as well as read.
    /// </summary>
    public virtual unsafe bool IsPPLAvailable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 64) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 64u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 544, starting the final run of 4-byte flag slots that ends at 572.
    /// </summary>
    public virtual unsafe bool EnableSystemWeakSettingsAutoDetection
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 544) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 544u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 548.
    /// </summary>
    public virtual unsafe bool EnableDumpWriting
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 548) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 548u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 552.
    /// </summary>
    public virtual unsafe bool EnableSensitiveFilesProtection
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 552) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 552u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 556.
    /// </summary>
    public virtual unsafe bool EnableShutdownProtection
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 556) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 556u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 560.
    /// </summary>
    public virtual unsafe bool DisableMarketplace
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 560) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 560u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 564.
    /// </summary>
    public virtual unsafe bool EnableTicketUpdateAfterLicenseExpiration
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 564) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 564u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Flag slot at offset 568.
    /// </summary>
    public virtual unsafe bool EnableReservedPortalLicenseAutoActivation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 568) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 568u, 4u);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Last field of the block: a flag slot at offset 572 whose 4 bytes end at exactly the declared
    /// size of 576, so a field added after it would need a larger Size.
    /// </summary>
    public virtual unsafe bool EnableDeviceGuardCompatibility
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var holder = Holder;
            var result = *(byte*)((System.IntPtr)holder.GetValue() + 572) != 0;
            GC.KeepAlive(holder);
            GC.KeepAlive(this);
            return result;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            NativeMarshal.bytestoconvert_out_bool(value, Holder, 572u, 4u);
            GC.KeepAlive(this);
        }
    }

}
