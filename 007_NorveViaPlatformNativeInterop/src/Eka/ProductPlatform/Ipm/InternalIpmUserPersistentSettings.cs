/*
 * Pairs a user SID string with that user's settings block inside one native struct. The SID is a
 * U16String at offset 0x0, and the settings block starts at 0x20. The Settings property returns a
 * wrapper built over that inner address with this object's holder as owner. Equals compares the
 * SID first and then the four settings flags.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    // Id = 0xC810ADC4
    [NativeStructInfo(Id = 0xC810ADC4)]
    public partial class InternalIpmUserPersistentSettings : EkaStruct, IUnknownStruct
    {
        internal InternalIpmUserPersistentSettings(IStructHolder holder)
          : base(holder, 0xC810ADC4)
        { }

        internal unsafe InternalIpmUserPersistentSettings(IStructHolder owner, void* pointer)
          : base(owner, pointer, 0xC810ADC4)
        { }

        protected unsafe InternalIpmUserPersistentSettings(IStructHolder owner, void* pointer, uint id)
          : base(owner, pointer, id)
        { }

        protected InternalIpmUserPersistentSettings(IStructHolder holder, uint id)
          : base(holder, id)
        { }

        internal unsafe product_platform.ipm.InternalIpmUserPersistentSettings* v()
        {
            return (product_platform.ipm.InternalIpmUserPersistentSettings*)this.m_holder.GetValue();
        }

        public unsafe string UserSid
        {
            get
            {
                // The SID uses the U16String layout, so it is read through GetU16StringChars
                // rather than the WString reader used elsewhere; the characters are copied into a
                // managed string.
                eka.types.U16String* sidPtr = (eka.types.U16String*)((IntPtr)this.m_holder.GetValue() + 0x0);
                string result = new string(NativeModule.GetU16StringChars((eka.types.U16String*)sidPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe IpmUserPersistentSettings Settings
        {
            get
            {
                // A new wrapper is created on every access, over the address 0x20 past the base.
                // It is given this object's holder rather than a new one.
                product_platform.ipm.InternalIpmUserPersistentSettings* ipmInternalIpmUserPersistentSettingsPtr =
                    (product_platform.ipm.InternalIpmUserPersistentSettings*)this.m_holder.GetValue();
                var ipmUserPersistentSettings =
                    new IpmUserPersistentSettings(this.m_holder,
                        (void*)((IntPtr)ipmInternalIpmUserPersistentSettingsPtr + 0x20));
                GC.KeepAlive((object)this);
                return ipmUserPersistentSettings;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var newSettings = obj as InternalIpmUserPersistentSettings;
            if (newSettings == null)
            {
                return false;
            }
            // The SID is compared first, and Settings.Equals runs only when the SIDs match.
            var result = this.UserSid == newSettings.UserSid
                   && this.Settings.Equals(newSettings.Settings);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
