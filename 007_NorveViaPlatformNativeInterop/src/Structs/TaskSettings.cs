/*
 * Extends PolicySettings to a 64-byte struct with two more fields: an object at 0x30 and a version
 * number at 0x38, both placed after the parent's blobs at 0x10 and 0x20. It declares no
 * constructor, so the compiler's parameterless one calls PolicySettings().
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// managed wrapper for pr_task_settings_t
    /// </summary>
    [NativeStructInfo(Id = 0x200, Size = 64)]
    public class TaskSettings : PolicySettings
    {
        /// <summary>
        /// managed wrapper for PR_ATTRIBUTE(hBlSettings, pr_task_settings_t* pBLSettings)
        /// </summary>
        public virtual PragueStruct BLSettings
        {
            get
            {
                // The object comes back as the base PragueStruct type, so no concrete wrapper type
                // is fixed here.
                PragueStruct v = Helper.__ReadAttribute__<PragueStruct>(this.Holder, 0x30, PragueAttrType.PRAT_OBJECT, true);
                System.GC.KeepAlive(this);
                return v;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 0x30, PragueAttrType.PRAT_OBJECT);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// managed wrapper for PR_ATTRIBUTE(nVersion, uint32_t nVersion)
        /// </summary>
        public virtual uint Version
        {
            get
            {
                // 0x38 plus 4 bytes ends at 60, inside the 64-byte size; TaskSettingsPerUser
                // places its list at 0x40, right after.
                uint v = Helper.__ReadAttribute__<uint>(this.Holder, 0x38, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
                return v;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 0x38, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
            }
        }
    }
}
