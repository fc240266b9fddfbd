/*
 * Wraps a native file-protection settings struct owned by an IStructHolder and exposes its fields
 * as managed wrapper objects. Nested values such as Enabled are rebuilt on every access from the
 * pointer returned by GetNativeValue, and they share this object's m_holder. Equals compares
 * sixteen settings in a fixed order and returns true only when all of them match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
    [NativeStructInfo(Id = 1265900887)]
    public partial class Settings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id passed to the base matches the NativeStructInfo Id on the class. The protected
        /// overloads let a derived type supply its own id instead.
        /// </summary>
        internal Settings(IStructHolder holder) : base(holder, 1265900887) {}

        unsafe internal Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 1265900887) {}
        unsafe protected Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected Settings(IStructHolder holder, uint id) : base(holder, id) {}
        /// <summary>
        /// Unlike the getters, this method does not call GC.KeepAlive, so the caller must keep this
        /// object reachable while it uses the returned pointer.
        /// </summary>
        unsafe internal ksc_settings_compatibility.FileAv.Settings* NativePointer()
        {
            return (ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
        }

        
        unsafe public PolicyValuea0fc73cf Enabled
        {
            get
            {
                // The nested wrapper receives the base address of this struct. A new wrapper is
                // built on every read, so compare results with Equals, not by reference.
                var pointer = (ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var result=new PolicyValuea0fc73cf(m_holder, pointer);
                // Keeps this wrapper reachable until the pointer has been used; otherwise it could
                // be collected as soon as GetNativeValue returns.
                GC.KeepAlive(this);
                return result;
            }
                    }
    

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var that = obj as Settings;
            if ((object)that == null) return false;

            // The && chain stops at the first setting that differs, so the remaining getters are
            // not called.
            var retVal = Enabled.Equals(that.Enabled)
                && this.ScanAction.Equals(that.ScanAction)
                && this.ScanMode.Equals(that.ScanMode)
                && this.ScanFilter.Equals(that.ScanFilter)
                && ScanScope.Equals(that.ScanScope)
                && UseISwift.Equals(that.UseISwift)
                && UseIChecker.Equals(that.UseIChecker)
                && this.HeuristicLevel.Equals(that.HeuristicLevel)
                && HeuristicOnlyLevel.Equals(that.HeuristicOnlyLevel)
                && ScanUnchangedObjects.Equals(that.ScanUnchangedObjects)
                && this.CompoundFilesSettings.Equals(that.CompoundFilesSettings)
                && this.SleepMode.Equals(that.SleepMode)
                && this.DetectBehavior.Equals(that.DetectBehavior)
                && EnableShutdownProtection.Equals(that.EnableShutdownProtection)
                && TerminateContainerForUncurableObjects.Equals(that.TerminateContainerForUncurableObjects)
                && ExcludeOpenFromContainerTrustedLayer.Equals(that.ExcludeOpenFromContainerTrustedLayer);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
