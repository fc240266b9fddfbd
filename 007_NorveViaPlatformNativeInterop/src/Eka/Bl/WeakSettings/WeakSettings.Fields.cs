// The weak-settings record fields that the Equals of WeakSettings.cs compare and that the weak
// settings view models read. The layout is inferred from the callers, as in the other *.Fields.cs
// files: each record keeps the field its file reads at offset 0 and the missing fields follow in the
// order Equals reads them, in 8-byte slots, a native list taking 16 bytes and a text 32. So a
// processing result is the error code (0) and the extra info (8); a rule result the rule item (0,
// one 8-byte slot, its rule id) and the processing result (8); a per-user status the status (0) and
// the user id (8); a setting the item (0), severity (8), status (16), the rollback flag (24), the
// last operation's error (32) and the per-user statuses (40). The real offsets are not known.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings
{
    /// <summary>
    /// State of a weak setting. The values follow the order the settings list sorts them in (the
    /// native numbering is not here). The scan page counts Active and Excluded settings: those are
    /// the list's not-fixed and ignored ones (the list knows no other states), so they are second
    /// names of them.
    /// </summary>
    public enum WeakSettingStatus : uint
    {
        NotFixed,
        Fixed,
        Ignored,
        CouldNotBeFixed,
        Active = NotFixed,
        Excluded = Ignored
    }

    /// <summary>
    /// Severity of a weak setting; the list marks every setting above Low as important. Only the
    /// member the code names is here.
    /// </summary>
    public enum WeakSettingSeverity : uint
    {
        Low
    }

    public partial class ProcessingResult
    {
        public unsafe ProcessingExtraInfo AdditionalInfo
        {
            get
            {
                var result = new ProcessingExtraInfo(m_holder, (void*)((nint)GetNativeValue() + 8L));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class RuleProcessingResult
    {
        public unsafe ProcessingResult Result
        {
            get
            {
                var result = new ProcessingResult(m_holder, (void*)((nint)GetNativeValue() + 8L));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class WeakSettingPerUserStatus
    {
        public unsafe WeakSettingStatus Status
        {
            get
            {
                var result = *(WeakSettingStatus*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string UserId
        {
            get
            {
                var result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((nint)GetNativeValue() + 8L)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class WeakSettingInfo
    {
        public unsafe WeakSettingSeverity Severity
        {
            get
            {
                var result = *(WeakSettingSeverity*)((nint)GetNativeValue() + 8L);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe WeakSettingStatus Status
        {
            get
            {
                var result = *(WeakSettingStatus*)((nint)GetNativeValue() + 16L);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool CouldBeRolledback
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((nint)GetNativeValue() + 24L) != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int LastOperationError
        {
            get
            {
                int result = *(int*)((nint)GetNativeValue() + 32L);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<WeakSettingPerUserStatus> PerUserStatuses
        {
            get
            {
                var result = new WeakSettingPerUserStatusList(new StructHolderFieldReference(m_holder, (void*)((nint)GetNativeValue() + 40L)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
