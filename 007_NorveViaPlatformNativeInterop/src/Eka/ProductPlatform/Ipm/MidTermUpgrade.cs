/*
 * Wraps a native mid-term upgrade record that extends RepeatableItem with six read-only strings
 * and an optional message-box settings value at offset 236. The strings sit at 32-byte steps from
 * offset 44 and are converted by ei_to_cs on each read. The settings value is reached only through
 * TryGetMessageBoxSettingsCopy, which checks presence before converting it. Equals compares the
 * base part, then each string, and finally the settings value with marshaler.bkg_eq.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [NativeStructInfo(Id = 0x68CACCE9)]
    public partial class MidTermUpgrade : RepeatableItem, IUnknownStruct
    {
        /// <summary>
        /// Returns a typed pointer to the whole record, unlike the offset-based accessors below.
        /// </summary>
        internal unsafe product_platform.ipm.MidTermUpgrade* v()
        {
            return (product_platform.ipm.MidTermUpgrade*)m_holder.GetValue();
        }

        public unsafe string MainPageContentUri
        {
            get
            {
                // The strings occupy offsets 44, 76, 108, 140, 172 and 204, and the last one ends
                // where the settings value begins at 236.
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 44).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe string ButtonName
        {
            get
            {
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 76).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe string ButtonUrl
        {
            get
            {
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 108).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe string Title
        {
            get
            {
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 140).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe string Description
        {
            get
            {
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 172).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe string IconUri
        {
            get
            {
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 204).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetMessageBoxSettingsCopy(out EkaStruct value)
        {
            // Presence is checked first. When it fails, the method returns false with value null
            // and never calls bkg_to_cs, so callers must test the result before using value.
            if( !marshaler.is_message_box_settings_copy_set((eka.bkg*)(((IntPtr)m_holder.GetValue() + 236).ToPointer())) )
            {
                GC.KeepAlive(this);
                value = null;
                return false;
            }

            var ptr = (product_platform.ipm.MidTermUpgrade*)m_holder.GetValue();
            // On success, value is built by marshaler.bkg_to_cs from the same offset-236 address
            // that was just checked.
            value = marshaler.bkg_to_cs((eka.bkg*)(((IntPtr)ptr + 236).ToPointer()));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MidTermUpgrade other = obj as MidTermUpgrade;
            if (other == null)
            {
                return false;
            }

            bool bRet = false;
            // base.Equals runs first, so a mismatch in the RepeatableItem part skips all six
            // string conversions.
            if (base.Equals(other))
            {
                var otherMainPageContentUri = other.MainPageContentUri;
                if (MainPageContentUri == otherMainPageContentUri)
                {
                    var otherButtonName = other.ButtonName;
                    if (ButtonName == otherButtonName)
                    {
                        var otherButtonUrl = other.ButtonUrl;
                        if (ButtonUrl == otherButtonUrl)
                        {
                            var otherTitle = other.Title;
                            if (Title == otherTitle)
                            {
                                var otherDescription = other.Description;
                                if (Description == otherDescription)
                                {
                                    var otherIconUri = other.IconUri;
                                    if (IconUri == otherIconUri)
                                    {
                                        // The other record's settings address is taken straight
                                        // from its holder rather than through
                                        // TryGetMessageBoxSettingsCopy. bkg_eq therefore receives
                                        // both raw values whether or not either is set.
                                        var otherMessageBoxSettings = (void*)((IntPtr)other.m_holder.GetValue() + 236);
                                        if (marshaler.bkg_eq((eka.bkg*)(((IntPtr)m_holder.GetValue() + 236).ToPointer()), (eka.bkg*)otherMessageBoxSettings))
                                        {
                                            bRet = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return bRet;
        }

       
    }
}
