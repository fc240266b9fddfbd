/*
 * Extends TaskSettings to 80 bytes with a list of per-user entries at 0x40, the first offset past
 * the parent's 64 bytes. The list has a getter only, so callers receive the list object from
 * Helper.__ReadArray__ rather than assigning a new one.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// managed wrapper for pr_task_settings_per_user_t
    /// </summary>
    [NativeStructInfo(Id = 0x500, Size = 80)]
    public class TaskSettingsPerUser : TaskSettings
    {
        /// <summary>
        /// managed wrapper for PR_ARRAY(hUsersList, pr_task_settings_per_user_item_t** pUsersList, uint64_t* pnUsersList)
        /// </summary>
        public virtual IExtendedList<PragueStruct> users
        {
            get
            {
                IExtendedList<PragueStruct> list = Helper.__ReadArray__<PragueStruct>(this.Holder, 0x40, PragueAttrType.PRAT_OBJECT, true);
                System.GC.KeepAlive(this);
                return list;
            }
        }
    }
}
