/*
 * Wraps native version-check settings as a CustomizableItem subtype. Two instances are compared by
 * their base part, nine fields tested with ==, and three nested values tested through Equals.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Core;
using NorveVia.UI.Framework.Eka.Core.Converters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 2065118243)]
    public unsafe partial class VerCheck : global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// Reinterprets the wrapped address as the native VerCheck struct; no type check is made.
        /// </summary>
        internal ipm.VerCheck* NativePointer()
        {
            return ((ipm.VerCheck*)(GetNativeValue()));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }

            // Null, and objects that are not VerCheck or derived from it, are unequal without
            // reading native memory.
            var typed = (obj as VerCheck);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // PublicKey, Salt and DistParts are compared through their own Equals overrides and
            // come last, so they are read only when the base part and all nine == fields match.
            if ((base.Equals(typed)
                        && ((ApplicationId == typed.ApplicationId)
                        && ((ApplicationVersion == typed.ApplicationVersion)
                        && ((DistributiveDownloadUrl == typed.DistributiveDownloadUrl)
                        && ((DistributiveExecutionArguments == typed.DistributiveExecutionArguments)
                        && ((InternalProductName == typed.InternalProductName)
                        && ((ShowMessageInDays == typed.ShowMessageInDays)
                        && ((RemindLaterInDays == typed.RemindLaterInDays)
                        && ((SkipEulaAcceptance == typed.SkipEulaAcceptance)
                        && ((UsePPCSSettingsFromInstalledVersion == typed.UsePPCSSettingsFromInstalledVersion)
                        && (PublicKey.Equals(typed.PublicKey)
                        && (Salt.Equals(typed.Salt)
                        && DistParts.Equals(typed.DistParts))))))))))))))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until every native read in the comparison, including
            // the nested Equals calls, has completed.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
