/*
 * Exposes a native notifications record as four SeverityNotifications views, placed at byte
 * offsets 0, 80, 160 and 240 of the memory its holder points to. Each getter builds a new view
 * from the shared m_holder and a pointer into that memory. Each setter hands Module1.qmh the
 * matching slot along with the native memory behind the assigned value. Equals compares the four
 * views in layout order and stops at the first mismatch. Each raw pointer use is followed by
 * GC.KeepAlive so the wrappers stay reachable until the native access is done.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;

    /// <summary>
    /// The attribute id is the same number the two internal constructors pass to the base; the
    /// protected constructors let a derived type supply its own id instead.
    /// </summary>
    [NativeStructInfo(Id = 3223025777)]
    public class ComponentsNotifications : EkaStruct, IUnknownStruct    
    {
        internal ComponentsNotifications(IStructHolder holder)
            : base(holder, 3223025777)
        {
        }

        /// <summary>
        /// Takes an owner plus a pointer into memory, the same form the getters below use to build
        /// their SeverityNotifications views.
        /// </summary>
        internal unsafe ComponentsNotifications(IStructHolder owner, void *pointer)
            : base(owner, pointer, 3223025777)
        {
        }

        protected unsafe ComponentsNotifications(IStructHolder owner, void *pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ComponentsNotifications(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's pointer cast to the native record without any KeepAlive, so a
        /// caller must keep this wrapper reachable for as long as it uses the pointer.
        /// </summary>
        internal unsafe solveno_settings_compatibility.kart.Notifications.ComponentsNotifications *v()
        {
            return (solveno_settings_compatibility.kart.Notifications.ComponentsNotifications *)m_holder.GetValue();
        }

        public unsafe SeverityNotifications SystemAudit
        {
            get    
            {
                // SystemAudit is the first slot, so its view is built on the start of the record
                // with no offset added.
                solveno_settings_compatibility.kart.Notifications.ComponentsNotifications *native = (solveno_settings_compatibility.kart.Notifications.ComponentsNotifications *)m_holder.GetValue();
                SeverityNotifications result = new SeverityNotifications(m_holder, native);
                // Keeps this wrapper reachable until the pointer read above has been used to build
                // the view.
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Pointer to the assigned value's own native memory; a null value throws here
                // before anything is written.
                void *source = value.m_holder.GetValue();
                // Module1.qmh gets the destination slot at offset 0 of this record first and the
                // source second; the setters for the other three slots differ only in the offset
                // added to the destination.
                Module1.qmh((solveno_settings_compatibility.kart.Notifications.SeverityNotifications *)m_holder.GetValue(), (solveno_settings_compatibility.kart.Notifications.SeverityNotifications *)source);
                System.GC.KeepAlive(this);
                // Both wrappers stay reachable until after qmh returns, because it only sees raw
                // pointers taken from their holders.
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe SeverityNotifications DownloadScan
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.ComponentsNotifications *native = (solveno_settings_compatibility.kart.Notifications.ComponentsNotifications *)m_holder.GetValue();
                // DownloadScan starts 80 (0x50) bytes in; the slots step by 80 bytes, and these
                // offsets must match the native layout of the record.
                SeverityNotifications result = new SeverityNotifications(m_holder, (byte *)native + 80 /*0x50*/);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                void *source = value.m_holder.GetValue();
                Module1.qmh((solveno_settings_compatibility.kart.Notifications.SeverityNotifications *)((byte *)m_holder.GetValue() + 80 /*0x50*/), (solveno_settings_compatibility.kart.Notifications.SeverityNotifications *)source);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe SeverityNotifications MalwareScan
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.ComponentsNotifications *native = (solveno_settings_compatibility.kart.Notifications.ComponentsNotifications *)m_holder.GetValue();
                // MalwareScan is the third slot, 2 × 80 = 160 (0xa0) bytes from the start.
                SeverityNotifications result = new SeverityNotifications(m_holder, (byte *)native + 160 /*0xa0*/);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                void *source = value.m_holder.GetValue();
                Module1.qmh((solveno_settings_compatibility.kart.Notifications.SeverityNotifications *)((byte *)m_holder.GetValue() + 160 /*0xa0*/), (solveno_settings_compatibility.kart.Notifications.SeverityNotifications *)source);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe SeverityNotifications VulnerabilityScan
        {
            get    
            {
                solveno_settings_compatibility.kart.Notifications.ComponentsNotifications *native = (solveno_settings_compatibility.kart.Notifications.ComponentsNotifications *)m_holder.GetValue();
                // VulnerabilityScan is the last slot, 3 × 80 = 240 (0xf0) bytes from the start.
                SeverityNotifications result = new SeverityNotifications(m_holder, (byte *)native + 240 /*0xf0*/);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                void *source = value.m_holder.GetValue();
                Module1.qmh((solveno_settings_compatibility.kart.Notifications.SeverityNotifications *)((byte *)m_holder.GetValue() + 240 /*0xf0*/), (solveno_settings_compatibility.kart.Notifications.SeverityNotifications *)source);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A non-null object of another type fails the as cast and counts as not equal.
            ComponentsNotifications other = obj as ComponentsNotifications;
            if (other == null)
            {
                return false;
            }
            // Compares slot by slot in layout order, building fresh views on both sides and using
            // SeverityNotifications.Equals; the first mismatch leaves result false.
            SeverityNotifications systemAudit = SystemAudit;
            bool result = false;
            if (systemAudit.Equals(other.SystemAudit))
            {
                SeverityNotifications downloadScan = DownloadScan;
                if (downloadScan.Equals(other.DownloadScan))
                {
                    SeverityNotifications malwareScan = MalwareScan;
                    if (malwareScan.Equals(other.MalwareScan))
                    {
                        SeverityNotifications vulnerabilityScan = VulnerabilityScan;
                        if (vulnerabilityScan.Equals(other.VulnerabilityScan))
                        {
                            result = true;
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
