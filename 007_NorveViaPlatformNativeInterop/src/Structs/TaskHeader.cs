using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// <para>Common ClassSettings structure header.</para>
    /// <para>Contains generic information about concrete task or object settings</para>
    /// <para>Map type: object</para>
    /// <para>Managed wrapper for pr_task_header_t</para>
    /// </summary>
    [NativeStructInfo(Id = 0x161600, Size = 80)]
    public class TaskHeader: PragueStruct
    {
        /// <summary>
        /// Wraps an existing holder, for example the header of a settings object.
        /// </summary>
        internal TaskHeader(IStructHolder holder)
            : base(holder)
        {
        }

        protected TaskHeader(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// The id 0x161600 must match NativeStructInfo.
        /// </summary>
        public TaskHeader()
            : base((uint)0x161600)
        {
        }

        /// <summary>
        /// <para>Size of TaskHeader</para>
        /// <para>Map type: UINT32</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(hdr_size, uint32_t hdr_size)</para>
        /// </summary>
        public virtual uint TaskHeader0
        {
            // Holds the header's own size as a field; the name stands as generated.
            get
            {
                // The offsets here are not in declaration order: nPID is at 16, the size at 24,
                // the task id at 28, the base id at 32, the strings at 40 and 56, and the desktop
                // id at 72.
                uint result = Helper.__ReadAttribute__<uint>(this.Holder, 24, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 24, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para>TASK ID. For example, cKLRemovableDrivesId = 0xC1</para>
        /// <para>Map type: UINT32</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(nTaskId, uint32_t nTaskId)</para>
        /// </summary>
        public virtual uint TaskId
        {
            get
            {
                uint result = Helper.__ReadAttribute__<uint>(this.Holder, 28, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 28, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para>BaseID</para>
        /// <para>Map type: UINT32</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(nBaseId, uint32_t nBaseId)</para>
        /// </summary>
        public virtual uint BaseId
        {
            get
            {
                uint result = Helper.__ReadAttribute__<uint>(this.Holder, 32, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 32, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para>TASK TYPE. For example, &amp;quot;managedtoolsbox&amp;quot;. NULL value should not be accepted. Empty string is OK.</para>
        /// <para>Map type: STR_UTF8</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(szTaskType, tDWORD cchTaskType, tDWORD* pcchTaskType, tCHAR* szTaskType)</para>
        /// </summary>
        public virtual string TaskType
        {
            get
            {
                // Never pass null; an empty string is the accepted value for no task type.
                string result = Helper.__ReadAttribute__<string>(this.Holder, 40, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 40, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para>PROFILE NAME, to use, when apply policy. NULL value should not be accepted. Empty string is OK.</para>
        /// <para>Map type: STR_UTF8</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(szProfile, tDWORD cchProfile, tDWORD* pcchProfile, tCHAR* szProfile)</para>
        /// </summary>
        public virtual string Profile
        {
            get
            {
                // Same rule as TaskType: use an empty string rather than null.
                string result = Helper.__ReadAttribute__<string>(this.Holder, 56, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 56, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para>PID for task or UID for object. object must be locked before set this field if object_id == cProductOptionsSign</para>
        /// <para>Map type: UINT64</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(nPID, uint64_t nPID)</para>
        /// </summary>
        public virtual ulong nPID
        {
            // This one value holds a PID for a task or a UID for an object; the header alone does
            // not show which.
            get
            {
                ulong result = Helper.__ReadAttribute__<ulong>(this.Holder, 16, PragueAttrType.PRAT_UINT64);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 16, PragueAttrType.PRAT_UINT64);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para>Desktop Id in source object. Pass zero tot use default</para>
        /// <para>Map type: UINT32</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(nDesktopId, uint32_t nDesktopId)</para>
        /// </summary>
        public virtual uint DesktopId
        {
            get
            {
                // Zero selects the default desktop.
                uint result = Helper.__ReadAttribute__<uint>(this.Holder, 72, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 72, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
            }
        }
    }
}
