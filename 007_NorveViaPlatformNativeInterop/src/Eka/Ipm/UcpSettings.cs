/*
 * Wraps native UcpSettings as a CustomizableItem subtype. Equality requires a matching base part
 * plus eleven settings covering enabling, alert scheduling, registration form and portal targets.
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
    [NativeStructInfo(Id = 2304725269)]
    public unsafe partial class UcpSettings : Eka.ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        internal ipm.UcpSettings* NativePointer()
        {
            return ((ipm.UcpSettings*)(GetNativeValue()));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }

            // Anything that is not UcpSettings or a subclass of it compares unequal before any
            // native field is read.
            var typed = (obj as UcpSettings);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // The chain runs left to right and stops at the first mismatch. For example, two
            // instances that differ only in AlertCount read the base part and the seven fields
            // before it, then return false without reading the last three.
            if (((base.Equals(typed)
                        && ((IsUcpEnabled == typed.IsUcpEnabled)
                        && ((ShowAlertsAfterActivationSkipped == typed.ShowAlertsAfterActivationSkipped)
                        && ((ShowAlertsAfterSilentActivation == typed.ShowAlertsAfterSilentActivation)
                        && ((AlertFirstStartAtReboot == typed.AlertFirstStartAtReboot)
                        && ((AlertFirstStartPeriod == typed.AlertFirstStartPeriod)
                        && ((AlertRepeatAtReboot == typed.AlertRepeatAtReboot)
                        && ((AlertRepeatPeriod == typed.AlertRepeatPeriod)
                        && ((AlertCount == typed.AlertCount)
                        && ((RegistrationFormType == typed.RegistrationFormType)
                        && ((PortalActivationTarget == typed.PortalActivationTarget)
                        && (PortalRegistrationTarget == typed.PortalRegistrationTarget))))))))))))))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers alive until the reads finish.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
