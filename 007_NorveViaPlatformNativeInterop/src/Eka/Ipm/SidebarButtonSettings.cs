/*
 * Exposes a sidebar button record that lives in native memory as five read-only strings. Each
 * string is read from a fixed byte offset of the buffer that m_holder returns and is converted by
 * marshaler.ei_to_cs on every access. Nothing is cached, so each read shows the native memory at
 * that moment. Equals first applies the CustomizableItem comparison and then compares the strings
 * in order, stopping at the first mismatch.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 0xA20D6690)]
    public partial class SidebarButtonSettings : CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// Gives native-side code a typed pointer to the whole record, while the properties below
        /// compute byte offsets from the same untyped pointer.
        /// </summary>
        internal unsafe ipm.SidebarButtonSettings* v()
        {
            return (ipm.SidebarButtonSettings*)m_holder.GetValue();
        }

        public unsafe string Name
        {
            get
            {
                // The text fields sit 32 bytes apart, at 36, 68, 100, 132 and 164, so Name uses
                // the slot at 36. Changing one offset without the others would read a neighbouring
                // field.
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 36).ToPointer()));
                // GC.KeepAlive keeps this wrapper reachable until after the native read, so it
                // cannot be collected while a raw pointer into its memory is still in use.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe string Description
        {
            get
            {
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 68).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe string IconUri
        {
            get
            {
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 100).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe string ButtonUri
        {
            get
            {
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 132).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe string ApplicationPage
        {
            get
            {
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 164).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            SidebarButtonSettings other = obj as SidebarButtonSettings;
            if (other == null)
            {
                return false;
            }

            bool bRet = false;
            // The base fields are checked before any string is converted, so records that differ
            // there skip all five native string reads. String == compares by value, and two nulls
            // compare equal.
            if (base.Equals(other))
            {
                var otherName = other.Name;
                if (Name == otherName)
                {
                    var otherDescription = other.Description;
                    if (Description == otherDescription)
                    {
                        var otherIconUri = other.IconUri;
                        if (IconUri == otherIconUri)
                        {
                            var otherButtonUri = other.ButtonUri;
                            if (ButtonUri == otherButtonUri)
                            {
                                var otherApplicationPage = other.ApplicationPage;
                                if (ApplicationPage == otherApplicationPage)
                                {
                                    bRet = true;
                                }
                            }
                        }
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return bRet;
        }
    }
}
