/*
 * Wraps one native sleep-mode application entry, whose only exposed field is a path held in a
 * native character buffer. Equality is decided by that path alone.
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
    [NativeStructInfo(Id = 1611617885)]
    public class SleepModeApp : EkaStruct, IUnknownStruct
    {
        internal SleepModeApp(IStructHolder holder) : base(holder, 1611617885) {}

        unsafe internal SleepModeApp(IStructHolder owner, void* pointer) : base(owner, pointer, 1611617885) {}
        unsafe protected SleepModeApp(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected SleepModeApp(IStructHolder holder, uint id) : base(holder, id) {}
        unsafe internal ksc_settings_compatibility.FileAv.SleepModeApp* NativePointer()
        {
            return (ksc_settings_compatibility.FileAv.SleepModeApp*)GetNativeValue();
        }

        
        unsafe public string Path
        {
            get
            {
                // Reads the characters in the native buffer at this struct's base address and
                // copies them into a managed string, so later native changes do not alter a string
                // already returned.
                string result= new string(
                    Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
                    }
    

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var that = obj as SleepModeApp;
            if ((object)that == null) return false;

            // String == compares ordinally and is case-sensitive, so paths such as "C:\a.exe" and
            // "c:\A.exe" are not equal.
            var retVal = Path == that.Path;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
