/*
 * Wraps a native sleep-mode struct and exposes its schedule as a managed wrapper built over the
 * same native address. Two instances are equal when both their Schedule and their Apps compare
 * equal.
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
    [NativeStructInfo(Id = 3625301874)]
    public partial class SleepMode : EkaStruct, IUnknownStruct
    {
        internal SleepMode(IStructHolder holder) : base(holder, 3625301874) {}

        unsafe internal SleepMode(IStructHolder owner, void* pointer) : base(owner, pointer, 3625301874) {}
        unsafe protected SleepMode(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected SleepMode(IStructHolder holder, uint id) : base(holder, id) {}
        unsafe internal ksc_settings_compatibility.FileAv.SleepMode* NativePointer()
        {
            return (ksc_settings_compatibility.FileAv.SleepMode*)GetNativeValue();
        }

        
        unsafe public FileAv.SleepModeSchedule Schedule
        {
            get
            {
                var pointer = (ksc_settings_compatibility.FileAv.SleepMode*)GetNativeValue();
                // Builds a new SleepModeSchedule from this struct's base pointer and m_holder on
                // every call, so two reads never return the same object.
                var result=new SleepModeSchedule(m_holder, pointer);
                // Holds the wrapper alive until the schedule has been built from the raw pointer.
                GC.KeepAlive(this);
                return result;
            }
                    }
    

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var that = obj as SleepMode;
            if ((object)that == null) return false;

            // If Schedule differs, Apps is never read, because && short-circuits.
            var retVal = Schedule.Equals(that.Schedule) && Apps.Equals(that.Apps);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
