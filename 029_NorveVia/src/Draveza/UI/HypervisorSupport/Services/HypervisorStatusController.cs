/*
 * Wraps the hypervisor status service to answer whether the hypervisor can be enabled and how well
 * it is supported. The constructor computes both capability flags once: the hypervisor flag from
 * OS version and bitness, and the boot flag from the boot hypervisor state.
 * GetHypervisorSupportType queries the cumulative support state again on each call and maps it to
 * a simpler support type. Both native queries pass a preset value by reference and only trace the
 * returned result code, so the preset value is used whenever the service leaves the argument
 * unchanged.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.SystemInfo;
using System;
using NorveVia.Kis.UI.HypervisorSupport.Services;

namespace NorveVia.Kis.UI.HypervisorSupport.Services
{
    public sealed class HypervisorStatusController
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("HypervisorSupport");
        private readonly IHypervisorStatus _hypervisorStatus;

        public HypervisorStatusController(IHypervisorStatus hypervisorStatus)
        {
            Guard.ArgumentIsNotNull(hypervisorStatus);
            _hypervisorStatus = hypervisorStatus;

            // This requires Windows 8 or later on a 64-bit OS; for example, a 32-bit Windows 10
            // gives false.
            this.CanEnableHypervisor = OperatingSystemInfo.IsWin8OrHigher && Environment.Is64BitOperatingSystem;
            // Only the failsafe-mode state rules out boot support; every other boot state enables
            // it.
            this.CanEnableBootHypervisor = GetBootHypervisorState() != BootHypervisorState.BhsFailsafeModeOn;

            Tracer.TraceInformation($"Can enable Hypervisor: {this.CanEnableHypervisor}");
        }

        public bool CanEnableHypervisor { get; }
        
        public bool CanEnableBootHypervisor { get; }

        public HypervisorSupportType GetHypervisorSupportType()
        {
            // If the service leaves this value untouched, HssEmpty falls through to Disabled
            // below.
            var hypervisorSupportState = CumulativeHypervisorSupportState.HssEmpty;

            var resultCode = _hypervisorStatus.GetCumulativeHypervisorSupportState(ref hypervisorSupportState);
            Tracer.TraceInformation($"CumulativeHypervisorSupportState = {hypervisorSupportState}, get state result {resultCode}");

            switch (hypervisorSupportState)
            {
                case CumulativeHypervisorSupportState.HssSuccess:
                    return HypervisorSupportType.Functional;
                case CumulativeHypervisorSupportState.HssFail:
                    return HypervisorSupportType.Incompatible;
                case CumulativeHypervisorSupportState.HssFailsafe:
                    return HypervisorSupportType.Failsafe;
                case CumulativeHypervisorSupportState.HssLocked:
                    return HypervisorSupportType.Locked;
                case CumulativeHypervisorSupportState.HssHypervisorIsDisabledError:
                case CumulativeHypervisorSupportState.HssEmpty:
                case CumulativeHypervisorSupportState.HssUnknown:
                    return HypervisorSupportType.Disabled;
                // Any enum value not listed above throws instead of being mapped to a support
                // type.
                default:
                    throw new UnexpectedValueException(hypervisorSupportState);
            }
        }

        private BootHypervisorState GetBootHypervisorState()
        {
            // The failsafe default means that a value left unset by the service makes
            // CanEnableBootHypervisor false.
            var bootHypervisorState = BootHypervisorState.BhsFailsafeModeOn;
            var resultCode = _hypervisorStatus.GetBootHypervisorState(ref bootHypervisorState);

            Tracer.TraceInformation($"BootHypervisorState = {bootHypervisorState}, get state result = {resultCode}");

            return bootHypervisorState;
        }
    }
}
