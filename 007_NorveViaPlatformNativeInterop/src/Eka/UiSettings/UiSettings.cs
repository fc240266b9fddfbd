/*
 * Wraps the product's native UI settings struct and maps its first byte to
 * EnableTrayIconAnimation. The setter writes straight into native memory, so the change is visible
 * to any holder of the same storage. Equality compares nine boolean settings, and each one is read
 * from native memory during the comparison.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.UiSettings
{
    /// <summary>Product ui-settings structure</summary>
    [NativeStructInfo(Id = 3980163139)]
    public partial class UiSettings : EkaStruct, IUnknownStruct
    {
        internal UiSettings(IStructHolder holder) : base(holder, 3980163139U)
        {
        }

        internal unsafe UiSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3980163139U)
        {
        }

        protected unsafe UiSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UiSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed native address for internal interop callers.
        /// </summary>
        internal unsafe ui_settings.UiSettings* GetNativePointer()
        {
            return (ui_settings.UiSettings*)GetNativeValue();
        }

        /// <summary>Enable animation for tray icon</summary>
        public unsafe bool EnableTrayIconAnimation
        {
            get
            {
                // The first byte of the struct is the tray animation flag; any nonzero byte reads
                // as true.
                bool result = (*(byte*)GetNativeValue() != 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        // [-V1001]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as UiSettings;
            if (it == null)
            {
                return false;
            }
            // All nine flags must match for equality; evaluation stops at the first flag that
            // differs, so later flags are not read after a mismatch.
            var result = (
                this.EnableTrayIconAnimation == it.EnableTrayIconAnimation && 
                this.EnablePageAnimation == it.EnablePageAnimation && 
                this.NotifyOnThreatsUntreated == it.NotifyOnThreatsUntreated && 
                this.NotifyOnRebootRequired == it.NotifyOnRebootRequired && 
                this.NotifyOnBasesProblems == it.NotifyOnBasesProblems && 
                this.NotifyOnProtectionProblems == it.NotifyOnProtectionProblems && 
                this.NotifyOnLicenseProblems == it.NotifyOnLicenseProblems && 
                this.NotifyOnUpdatesAvailable == it.NotifyOnUpdatesAvailable && 
                this.NotifyOnChallengesAvailable == it.NotifyOnChallengesAvailable
            );
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
