/*
 * Extends a customizable item with a recommendation id string at offset 0x24 and an optional
 * nested recommendation at offset 76 (0x4C), both read directly from the native struct the holder
 * points to. TryGetRecommendationCopy checks that the optional slot is filled before asking the
 * native module for a copy. Equals runs the base class comparison first and then adds its own
 * checks on top.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    // Id = 0x112CEF5E
    [NativeStructInfo(Id = 0x112CEF5E)]
    public partial class RecommendationCustomization : CustomizableItem, IUnknownStruct
    {
        internal unsafe ipm.RecommendationCustomization* v()
        {
            return (ipm.RecommendationCustomization*) this.m_holder.GetValue();
        }

        public unsafe string RecommendationId
        {
            get
            {
                // The id is copied out of the native string at 0x24 into a new managed string.
                eka.types.WString* stringPtr = (eka.types.WString*) ((IntPtr) this.m_holder.GetValue() + 0x24);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetRecommendationCopy(out EkaStruct value)
        {
            bool flag;
            // Offset 76 is written in decimal here and equals 0x4C. When the slot is empty, the
            // out value is null and false is returned; CopyRecommendation is only called when a
            // recommendation is present.
            if (!NativeModule.HasRecommendation((eka.OptionalRecommendation*) ((IntPtr) this.m_holder.GetValue() + 76)))
            {
                value = null;
                GC.KeepAlive((object) this);
                flag = false;
            }
            else
            {
                ipm.RecommendationCustomization* recommendationCustomizationPtr =
                    (ipm.RecommendationCustomization*) this.m_holder.GetValue();
                value = NativeModule.CopyRecommendation((eka.OptionalRecommendation*) ((IntPtr) recommendationCustomizationPtr + 76));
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

            var newCustomization = obj as RecommendationCustomization;
            if (newCustomization == null)
            {
                return false;
            }

            // The base comparison runs first. The id, RecommendationType and DisplaySettings must
            // then all match before the native comparison of the two optional recommendations at
            // offset 76 is reached. If any step fails, flag stays false.
            bool customizableResult = base.Equals(newCustomization);
            bool flag = false;
            if (customizableResult && this.RecommendationId == newCustomization.RecommendationId
                 && this.RecommendationType == newCustomization.RecommendationType
                 && this.DisplaySettings == newCustomization.DisplaySettings)
            {
                void* ptr =
                    (void*) ((IntPtr) newCustomization.m_holder.GetValue() + 76);
                if (NativeModule.RecommendationsEqual((eka.OptionalRecommendation*) ((IntPtr) this.m_holder.GetValue() + 76), (eka.OptionalRecommendation*) ptr))
                {
                    flag = true;
                }
            }
            // Both objects are kept reachable until the native recommendation comparison has
            // finished reading their memory.
            GC.KeepAlive((object) this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object) this);
            return flag;
        }
    }
}
