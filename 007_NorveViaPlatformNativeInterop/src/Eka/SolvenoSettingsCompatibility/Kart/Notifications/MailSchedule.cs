/*
 * Exposes a native mail schedule record as eighteen read-only views, one per field. Each view is
 * built from the shared m_holder and a pointer at a fixed byte offset from the start of the
 * record. The fields use several wrapper types, and the gaps between offsets range from 3 to 8
 * bytes, so each offset has to match the native layout on its own. No property here has a setter,
 * so changes go through the setters of the returned views. Equals compares all eighteen fields in
 * layout order and stops at the first mismatch.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
    using NorveVia.UI.Framework.Eka.NativeStructs;

    /// <summary>
    /// The attribute id equals the id the internal constructors pass to the base.
    /// </summary>
    [NativeStructInfo(Id = 2172858974)]
    public class MailSchedule : EkaStruct, IUnknownStruct    
    {
        internal MailSchedule(IStructHolder holder)
            : base(holder, 2172858974)
        {
        }

        /// <summary>
        /// Owner plus a pointer into memory; the other constructors work from a holder alone or
        /// take a derived type's id.
        /// </summary>
        internal unsafe MailSchedule(IStructHolder owner, void *pointer)
            : base(owner, pointer, 2172858974)
        {
        }

        protected unsafe MailSchedule(IStructHolder owner, void *pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected MailSchedule(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's pointer typed as the native schedule record, with no KeepAlive, so
        /// the caller must keep this wrapper reachable while using it.
        /// </summary>
        internal unsafe solveno_settings_compatibility.kart.Notifications.MailSchedule *v()
        {
            return (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
        }

        public unsafe PolicyValued5eeefb8 Mode
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // Mode sits at offset 0; PolicyValued5eeefb8 reads bytes 0 to 5 (the int value
                // plus two flag bytes), which leaves bytes 6 and 7 unread before Type.
                PolicyValued5eeefb8 result = new PolicyValued5eeefb8(m_holder, native);
                // Keeps this wrapper reachable until the pointer read above has been turned into
                // the view; every getter below ends the same way.
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValued64319a4 Type
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // Type starts at 8; PolicyValued64319a4 reads bytes 8 to 13 of the record.
                PolicyValued64319a4 result = new PolicyValued64319a4(m_holder, (byte *)native + 8 /*0x08*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValue49425bbb Every
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // Every starts at 16 (0x10); PolicyValue49425bbb reads its int at 16, Mandatory at
                // 20 and Locked at 21.
                PolicyValue49425bbb result = new PolicyValue49425bbb(m_holder, (byte *)native + 16 /*0x10*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValue57b3adad Minutes
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // Minutes and Hours share the PolicyValue57b3adad wrapper and sit only 4 bytes
                // apart, at 24 and 28.
                PolicyValue57b3adad result = new PolicyValue57b3adad(m_holder, (byte *)native + 24 /*0x18*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValue57b3adad Hours
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // Hours at 28 (0x1C) is the last field before the 8-byte-aligned Days at 32.
                PolicyValue57b3adad result = new PolicyValue57b3adad(m_holder, (byte *)native + 28 /*0x1C*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuea211699a Days
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // Days at 32 and Months at 40 use PolicyValuea211699a, the same wrapper as
                // StartDelta, PrepareStartDelta, WorkingTimeout, StartDelay and ExtScheduleFlags
                // further on.
                PolicyValuea211699a result = new PolicyValuea211699a(m_holder, (byte *)native + 32 /*0x20*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuea211699a Months
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                PolicyValuea211699a result = new PolicyValuea211699a(m_holder, (byte *)native + 40 /*0x28*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuee0512ae WeekDays
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // WeekDays starts at 48 (0x30), and UseTime follows only 3 bytes later at 51.
                PolicyValuee0512ae result = new PolicyValuee0512ae(m_holder, (byte *)native + 48 /*0x30*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuea0fc73cf UseTime
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // UseTime sits at the odd offset 51 (0x33); the same PolicyValuea0fc73cf wrapper
                // is used for RaiseIfSkipped at 72 and NeedInternet at 108.
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, (byte *)native + 51 /*0x33*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuec7954d84 FirstRunTime
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // FirstRunTime and LastRunTime share PolicyValuec7954d84 and sit 8 bytes apart, at
                // 56 and 64.
                PolicyValuec7954d84 result = new PolicyValuec7954d84(m_holder, (byte *)native + 56 /*0x38*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuec7954d84 LastRunTime
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                PolicyValuec7954d84 result = new PolicyValuec7954d84(m_holder, (byte *)native + 64 /*0x40*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuea0fc73cf RaiseIfSkipped
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // RaiseIfSkipped at 72 (0x48) is followed just 4 bytes later by StartDelta.
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, (byte *)native + 72 /*0x48*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuea211699a StartDelta
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // StartDelta at 76 (0x4C) begins a run of four PolicyValuea211699a fields spaced 8
                // bytes apart: 76, 84, 92 and 100.
                PolicyValuea211699a result = new PolicyValuea211699a(m_holder, (byte *)native + 76 /*0x4C*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuea211699a PrepareStartDelta
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // PrepareStartDelta is 76 + 8 = 84 (0x54).
                PolicyValuea211699a result = new PolicyValuea211699a(m_holder, (byte *)native + 84 /*0x54*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuea211699a WorkingTimeout
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // WorkingTimeout is 84 + 8 = 92 (0x5C).
                PolicyValuea211699a result = new PolicyValuea211699a(m_holder, (byte *)native + 92 /*0x5C*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuea211699a StartDelay
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // StartDelay is 92 + 8 = 100 (0x64), the last of the four-field run.
                PolicyValuea211699a result = new PolicyValuea211699a(m_holder, (byte *)native + 100 /*0x64*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuea0fc73cf NeedInternet
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // NeedInternet at 108 (0x6C) lies 4 bytes before ExtScheduleFlags.
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, (byte *)native + 108 /*0x6C*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValuea211699a ExtScheduleFlags
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.MailSchedule *native = (solveno_settings_compatibility.kart.Notifications.MailSchedule *)m_holder.GetValue();
                // ExtScheduleFlags at 112 (0x70) is the highest offset this class reads.
                PolicyValuea211699a result = new PolicyValuea211699a(m_holder, (byte *)native + 112 /*0x70*/);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// The result is marshalled as a single byte for native callers.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A non-null object of another type fails the as cast and counts as not equal.
            MailSchedule other = obj as MailSchedule;
            if (other == null)
            {
                return false;
            }
            PolicyValued5eeefb8 mode = Mode;
            bool result = false;
            // Fields are compared in layout order, each with its wrapper's Equals; if Mode already
            // differs, none of the other seventeen getters runs and result stays false.
            if (mode.Equals(other.Mode))
            {
                PolicyValued64319a4 type = Type;
                if (type.Equals(other.Type))
                {
                    PolicyValue49425bbb every = Every;
                    if (every.Equals(other.Every))
                    {
                        PolicyValue57b3adad minutes = Minutes;
                        if (minutes.Equals(other.Minutes))
                        {
                            PolicyValue57b3adad hours = Hours;
                            if (hours.Equals(other.Hours))
                            {
                                PolicyValuea211699a days = Days;
                                if (days.Equals(other.Days))
                                {
                                    PolicyValuea211699a months = Months;
                                    if (months.Equals(other.Months))
                                    {
                                        PolicyValuee0512ae weekDays = WeekDays;
                                        if (weekDays.Equals(other.WeekDays))
                                        {
                                            PolicyValuea0fc73cf useTime = UseTime;
                                            if (useTime.Equals(other.UseTime))
                                            {
                                                PolicyValuec7954d84 firstRunTime = FirstRunTime;
                                                if (firstRunTime.Equals(other.FirstRunTime))
                                                {
                                                    PolicyValuec7954d84 lastRunTime = LastRunTime;
                                                    if (lastRunTime.Equals(other.LastRunTime))
                                                    {
                                                        PolicyValuea0fc73cf raiseIfSkipped = RaiseIfSkipped;
                                                        if (raiseIfSkipped.Equals(other.RaiseIfSkipped))
                                                        {
                                                            PolicyValuea211699a startDelta = StartDelta;
                                                            if (startDelta.Equals(other.StartDelta))
                                                            {
                                                                PolicyValuea211699a prepareStartDelta = PrepareStartDelta;
                                                                if (prepareStartDelta.Equals(other.PrepareStartDelta))
                                                                {
                                                                    PolicyValuea211699a workingTimeout = WorkingTimeout;
                                                                    if (workingTimeout.Equals(other.WorkingTimeout))
                                                                    {
                                                                        PolicyValuea211699a startDelay = StartDelay;
                                                                        if (startDelay.Equals(other.StartDelay))
                                                                        {
                                                                            PolicyValuea0fc73cf needInternet = NeedInternet;
                                                                            if (needInternet.Equals(other.NeedInternet))
                                                                            {
                                                                                PolicyValuea211699a extScheduleFlags = ExtScheduleFlags;
                                                                                if (extScheduleFlags.Equals(other.ExtScheduleFlags))
                                                                                {
                                                                                    // Reached only when all eighteen field comparisons
                                                                                    // succeed.
                                                                                    result = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Keeps both records reachable until every view built from their pointers has been
            // compared.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
