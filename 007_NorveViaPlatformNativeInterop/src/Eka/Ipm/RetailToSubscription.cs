/*
 * Adds to a customizable item a button URI string at offset 0x24 and two optional nested structs:
 * a first-run wizard at offset 68 (0x44) and a user profile at offset 80 (0x50). The two Try
 * methods share one shape. Each tests its optional slot through the native module and returns
 * false with a null value when the slot is empty; otherwise it returns true with the struct the
 * module copies out. Equals chains the base comparison, the button URI and two native
 * optional-slot comparisons.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    // Id = 0xCE23D34F
    [NativeStructInfo(Id = 0xCE23D34F)]
    public partial class RetailToSubscription : CustomizableItem, IUnknownStruct
    {
        internal unsafe ipm.RetailToSubscription* v()
        {
            return (ipm.RetailToSubscription*) this.m_holder.GetValue();
        }

        public unsafe string ButtonUri
        {
            get
            {
                // The URI text is copied out of the native string at 0x24 into a managed string.
                eka.types.WString* stringPtr = (eka.types.WString*) ((IntPtr) this.m_holder.GetValue() + 0x24);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetFirstRunWizardCopy(out EkaStruct value)
        {
            bool flag;
            // Offset 68 is decimal, 0x44. Presence is checked before CopyFirstRunWizard is called,
            // so the copy only runs on a filled slot.
            if (!NativeModule.HasFirstRunWizard((eka.OptionalFirstRunWizard*) ((IntPtr) this.m_holder.GetValue() + 68)))
            {
                value = null;
                GC.KeepAlive((object) this);
                flag = false;
            }
            else
            {
                ipm.RetailToSubscription* retailToSubscriptionPtr =
                    (ipm.RetailToSubscription*) this.m_holder.GetValue();
                value = NativeModule.CopyFirstRunWizard((eka.OptionalFirstRunWizard*) ((IntPtr) retailToSubscriptionPtr + 68));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                flag = true;
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetUserProfileCopy(out EkaStruct value)
        {
            bool flag;
            // Offset 80 is decimal, 0x50, twelve bytes after the wizard slot; the same
            // check-then-copy shape applies to the user profile.
            if (!NativeModule.HasUserProfile((eka.OptionalUserProfile*) ((IntPtr) this.m_holder.GetValue() + 80)))
            {
                value = null;
                GC.KeepAlive((object) this);
                flag = false;
            }
            else
            {
                ipm.RetailToSubscription* retailToSubscriptionPtr =
                    (ipm.RetailToSubscription*) this.m_holder.GetValue();
                value = NativeModule.CopyUserProfile((eka.OptionalUserProfile*) ((IntPtr) retailToSubscriptionPtr + 80));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                flag = true;
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var newRetail = obj as RetailToSubscription;
            if (newRetail == null)
            {
                return false;
            }

            // Each stage runs only if the one before it passed: base fields, then ButtonUri, then
            // the wizard slots at 68, then the profile slots at 80. Any failure leaves flag false.
            bool customizableResult = base.Equals(newRetail);
            bool flag = false;
            if (customizableResult && this.ButtonUri == newRetail.ButtonUri)
            {
                void* ptr = (void*)((IntPtr)newRetail.m_holder.GetValue() + 68);
                if (NativeModule.FirstRunWizardsEqual((eka.OptionalFirstRunWizard*)((IntPtr)m_holder.GetValue() + 68), (eka.OptionalFirstRunWizard*)ptr))
                {
                    void* localPtr = (void*) ((IntPtr) newRetail.m_holder.GetValue() + 80);
                    if (NativeModule.UserProfilesEqual((eka.OptionalUserProfile*) ((IntPtr) this.m_holder.GetValue() + 80), (eka.OptionalUserProfile*) localPtr))
                    {
                        flag = true;
                    }
                }
            }

            // Both objects stay reachable until the last native comparison has read their memory.
            GC.KeepAlive((object) this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object) this);
            return flag;
        }
    }
}
