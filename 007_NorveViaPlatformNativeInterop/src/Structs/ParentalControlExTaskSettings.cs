using System;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct ParentalControlExTaskSettings (prague_id: 263040000 /0xFADAC00/), size = 160
    /// </summary>
    [NativeStructInfo(Size = 160, Id = 263040000)]
    public class ParentalControlExTaskSettings : TaskSettingsPerUser
    {
        /// <summary>
        /// The user's entry of the per-user list (TaskSettingsPerUserExtensions.GetUserSettings),
        /// typed as this task's user settings.
        /// </summary>
        public ParentalControlExUserSettings GetUserSettings(string userId)
        {
            return (ParentalControlExUserSettings)TaskSettingsPerUserExtensions.GetUserSettings(this, userId);
        }

        /// <summary>
        /// Gets or sets the NonPersistentProfileEnabled
        /// </summary>
        /// <MetaSerialization FieldOffset="80" Index="24">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool NonPersistentProfileEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Base TaskSettingsPerUser fills offsets below 80, so this class's fields start at
                // 80 with ordinal 0.
                var result = Holder.GetBool(80, 4, 0);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 80, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ProcessSslContent
        /// </summary>
        /// <MetaSerialization FieldOffset="84" Index="25">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool ProcessSslContent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The second bool follows in the next 4-byte slot, at 84.
                var result = Holder.GetBool(84, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 84, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the WebSiteControl
        /// </summary>
        /// <MetaSerialization FieldOffset="88" Index="26">
        /// <HtmlType RativeType="WebSiteControlCommonSettings">WebSiteControlCommonSettings</HtmlType>
        /// <ManagedType>WebSiteControlCommonSettings</ManagedType>
        /// </MetaSerialization>
        public virtual WebSiteControlCommonSettings WebSiteControl
        {
            get
            {
                // The nested block occupies 88..120, matching the 32-byte size of
                // WebSiteControlCommonSettings.
                var result = Holder.GetWebSiteControlCommonSettings(88, 32, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Copies value into the embedded block rather than replacing the view.
                WebSiteControl.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the AppControl
        /// </summary>
        /// <MetaSerialization FieldOffset="120" Index="27">
        /// <HtmlType RativeType="AppControlCommonSettings">AppControlCommonSettings</HtmlType>
        /// <ManagedType>AppControlCommonSettings</ManagedType>
        /// </MetaSerialization>
        public virtual AppControlCommonSettings AppControl
        {
            get
            {
                // Occupies 120..152; StartWithCleanContext follows at 152.
                var result = Holder.GetAppControlCommonSettings(120, 32, 3);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                AppControl.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the StartWithCleanContext
        /// </summary>
        /// <MetaSerialization FieldOffset="152" Index="28">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool StartWithCleanContext
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // 152 + 4 = 156, leaving the 160-byte struct with 4 trailing bytes.
                var result = Holder.GetBool(152, 4, 4);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 152, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
