/*
 * Wraps native trial-offer settings as a CustomizableItem subtype and compares two instances by
 * their shared base part and their left and right offer blocks.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Core;
using NorveVia.UI.Framework.Eka.Core.Converters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 4041120733)]
    public unsafe partial class FrwTrialOfferSettings : global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        internal ipm.FrwTrialOfferSettings* NativePointer()
        {
            return ((ipm.FrwTrialOfferSettings*)(GetNativeValue()));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }

            var typed = (obj as FrwTrialOfferSettings);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // The block comparisons go through FrwTrialOfferBlock.Equals, which checks Behavior
            // and then TierSettings, whose own Equals checks TierId, ContentUri and
            // IsDefaultOffer; && stops at the first mismatch at each level.
            if ((base.Equals(typed)
                        && (LeftBlock.Equals(typed.LeftBlock)
                        && RightBlock.Equals(typed.RightBlock))))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until the nested comparisons finish.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
