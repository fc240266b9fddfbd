/*
 * Wraps a native 40-byte struct with type id 0x400 that pairs a user id string at 0x10 with a
 * nested settings object at 0x20, both reached through Helper and followed by GC.KeepAlive. Its
 * native type pr_task_settings_per_user_item_t is the element type named for the users list of
 * TaskSettingsPerUser.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// managed wrapper for pr_task_settings_per_user_item_t
    /// </summary>
    [NativeStructInfo(Id = 0x400, Size = 40)]
    public class TaskSettingsPerUserItem : PragueStruct
    {
        internal TaskSettingsPerUserItem(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Lets subclasses pass their own type id to the base.
        /// </summary>
        protected TaskSettingsPerUserItem(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// Creates a new entry; 0x400 matches NativeStructInfo.
        /// </summary>
        public TaskSettingsPerUserItem()
            : base((uint)0x400)
        {
        }

        /// <summary>
        /// managed wrapper for PR_ATTRIBUTE(pszUserId, tDWORD cchUserId, tDWORD* pcchUserId, tCHAR* pszUserId)
        /// </summary>
        public virtual string UserId
        {
            get
            {
                // Read as UTF-8 and returned as a .NET string.
                string result = Helper.__ReadAttribute__<string>(this.Holder, 0x10, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 0x10, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// managed wrapper for PR_ATTRIBUTE(hSettings, pr_policy_settings_t* pSettings)
        /// </summary>
        public virtual PragueStruct settings
        {
            get
            {
                // The nested object comes back as the base PragueStruct type, while the native
                // field is declared as pr_policy_settings_t.
                PragueStruct result = Helper.__ReadAttribute__<PragueStruct>(this.Holder, 0x20, PragueAttrType.PRAT_OBJECT, true);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 0x20, PragueAttrType.PRAT_OBJECT);
                System.GC.KeepAlive(this);
            }
        }
    }
}
