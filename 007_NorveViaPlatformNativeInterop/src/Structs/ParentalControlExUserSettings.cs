using System;
using System.Text;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct ParentalControlExUserSettings (prague_id: 263039744 /0xFADAB00/), size = 1432
    /// </summary>
    [NativeStructInfo(Size = 1432, Id = 263039744)]
    public class ParentalControlExUserSettings : PragueStruct
    {
        /// <summary>
        /// Wraps an existing native block through the holder, so reads and writes go to that memory
        /// instead of to a new instance.
        /// </summary>
        internal ParentalControlExUserSettings(IStructHolder holder)
            : base(holder) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParentalControlExUserSettings"/> class.
        /// </summary>
        /// <param name="id">The id of the objects.</param>
        protected ParentalControlExUserSettings(uint id)
            : base(id) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParentalControlExUserSettings"/> class.
        /// </summary>
        public ParentalControlExUserSettings()
            : base(263039744) { }

        /// <summary>
        /// Gets or sets the Enabled
        /// </summary>
        /// <MetaSerialization FieldOffset="16" Index="3">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool Enabled
        {
            // The native bool is a 4-byte slot at offset 16, marshalled to a one-byte managed
            // bool.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Arguments are offset, size and ordinal; the ordinal counts this class's own
                // fields from zero, while the Index in the metadata starts at 3.
                var result = Holder.GetBool(16, 4, 0);
                // Keeps this wrapper reachable until the native read has returned, so the object
                // that owns the holder can't be collected in the middle of the call.
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes the value into the same 4-byte slot that the getter reads.
                Holder.SetBool(value, 16, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the PersonalInfo
        /// </summary>
        /// <MetaSerialization FieldOffset="24" Index="4">
        /// <ManagedType>PersonalInfoSettings</ManagedType>
        /// <HtmlType RativeType="PersonalInfoSettings">PersonalInfoSettings</HtmlType>
        /// </MetaSerialization>
        public virtual PersonalInfoSettings PersonalInfo
        {
            get
            {
                // Returns a view over the 40 bytes at offset 24; 24 + 40 = 64, which is where
                // Keywords starts.
                var result = Holder.GetPersonalInfoSettings(24, 40, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Assigns through the nested view, copying value into the embedded block here
                // instead of swapping the reference, so views taken earlier still see the new
                // contents.
                PersonalInfo.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the Keywords
        /// </summary>
        /// <MetaSerialization FieldOffset="64" Index="5">
        /// <ManagedType>KeywordsSettings</ManagedType>
        /// <HtmlType RativeType="KeywordsSettings">KeywordsSettings</HtmlType>
        /// </MetaSerialization>
        public virtual KeywordsSettings Keywords
        {
            get
            {
                var result = Holder.GetKeywordsSettings(64, 40, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Keywords.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the AppControl
        /// </summary>
        /// <MetaSerialization FieldOffset="104" Index="6">
        /// <ManagedType>AppControlUserSettings</ManagedType>
        /// <HtmlType RativeType="AppControlUserSettings">AppControlUserSettings</HtmlType>
        /// </MetaSerialization>
        public virtual AppControlUserSettings AppControl
        {
            get
            {
                // AppControl spans 88 bytes, 104 + 88 = 192, which is where ComputerControl
                // starts.
                var result = Holder.GetAppControlUserSettings(104, 88, 3);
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
        /// Gets or sets the ComputerControl
        /// </summary>
        /// <MetaSerialization FieldOffset="192" Index="7">
        /// <ManagedType>ComputerControlSettings</ManagedType>
        /// <HtmlType RativeType="ComputerControlSettings">ComputerControlSettings</HtmlType>
        /// </MetaSerialization>
        public virtual ComputerControlSettings ComputerControl
        {
            get
            {
                // ComputerControl is the largest block: 192 + 504 = 696, the start of WebControl.
                var result = Holder.GetComputerControlSettings(192, 504, 4);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ComputerControl.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the WebControl
        /// </summary>
        /// <MetaSerialization FieldOffset="696" Index="8">
        /// <ManagedType>WebControlUserSettings</ManagedType>
        /// <HtmlType RativeType="WebControlUserSettings">WebControlUserSettings</HtmlType>
        /// </MetaSerialization>
        public virtual WebControlUserSettings WebControl
        {
            get
            {
                // 696 + 152 = 848, the start of InternetControl.
                var result = Holder.GetWebControlUserSettings(696, 152, 5);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                WebControl.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the InternetControl
        /// </summary>
        /// <MetaSerialization FieldOffset="848" Index="9">
        /// <HtmlType RativeType="InternetControlUserSettings">InternetControlUserSettings</HtmlType>
        /// <ManagedType>InternetControlUserSettings</ManagedType>
        /// </MetaSerialization>
        public virtual InternetControlUserSettings InternetControl
        {
            get
            {
                // 848 + 488 = 1336, the start of SafeSearch.
                var result = Holder.GetInternetControlUserSettings(848, 488, 6);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                InternetControl.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the SafeSearch
        /// </summary>
        /// <MetaSerialization FieldOffset="1336" Index="10">
        /// <HtmlType RativeType="SafeSearchUserSettings">SafeSearchUserSettings</HtmlType>
        /// <ManagedType>SafeSearchUserSettings</ManagedType>
        /// </MetaSerialization>
        public virtual SafeSearchUserSettings SafeSearch
        {
            get
            {
                var result = Holder.GetSafeSearchUserSettings(1336, 24, 7);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                SafeSearch.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the FileDownloadControl
        /// </summary>
        /// <MetaSerialization FieldOffset="1360" Index="11">
        /// <ManagedType>FileDownloadControlUserSettings</ManagedType>
        /// <HtmlType RativeType="FileDownloadControlUserSettings">FileDownloadControlUserSettings</HtmlType>
        /// </MetaSerialization>
        public virtual FileDownloadControlUserSettings FileDownloadControl
        {
            get
            {
                // 1360 + 40 = 1400, the start of strAvatarId.
                var result = Holder.GetFileDownloadControlUserSettings(1360, 40, 8);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                FileDownloadControl.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the strAvatarId
        /// </summary>
        /// <MetaSerialization FieldOffset="1400" Index="12">
        /// <HtmlType RativeType="prague_string">string</HtmlType>
        /// <ManagedType>string</ManagedType>
        /// </MetaSerialization>
        public virtual string strAvatarId
        {
            get
            {
                // Strings take a 16-byte native slot; 1400 + 16 = 1416 for strAlias, and 1416 + 16
                // = 1432 is the declared struct size.
                var result = Holder.GetString(1400, 16, 9);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetString(value, 1400, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the strAlias
        /// </summary>
        /// <MetaSerialization FieldOffset="1416" Index="13">
        /// <HtmlType RativeType="prague_string">string</HtmlType>
        /// <ManagedType>string</ManagedType>
        /// </MetaSerialization>
        public virtual string strAlias
        {
            get
            {
                var result = Holder.GetString(1416, 16, 10);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetString(value, 1416, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
