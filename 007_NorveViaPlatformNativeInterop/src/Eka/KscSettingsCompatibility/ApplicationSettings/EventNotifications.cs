/*
 * Maps a native event-notification record onto a managed class with a read-write Id and value
 * equality across its notification flags. Id works directly on native memory. Reads and writes go
 * through an int pointer at the struct's address, and no copy is held in managed code. A write is
 * therefore seen by every wrapper that shares that memory.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{

    [Details.NativeStructInfo(Id = 0x00000000A701A819u)]
    public partial class EventNotifications : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal EventNotifications(Details.IStructHolder holder) : base(holder, 0x00000000A701A819u) { }
        internal unsafe EventNotifications(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0x00000000A701A819u) { }
        protected unsafe EventNotifications(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected EventNotifications(Details.IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.ApplicationSettings.EventNotifications* GetNativePointer() { return (ksc_settings_compatibility.ApplicationSettings.EventNotifications*)GetNativeValue(); }

        /// <summary>
        /// The int is reinterpreted and not range-checked. For example, a stored -1 reads back as
        /// 4294967295, and setting 4294967295 writes -1.
        /// </summary>
        public unsafe uint Id { get { var p_v = (int*)GetNativeValue(); var res =  *p_v; GC.KeepAlive(this); return (uint)res; } set { *((int*) GetNativeValue()) = (int)value; GC.KeepAlive(this);  } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var iunknown = obj as EventNotifications;
            if (iunknown == null)
            {
                return false;
            }
            // Members are compared with == in the listed order, so the first one that differs ends
            // the check.
            var result =     Id == iunknown.Id
                  &&     SaveToLocalLog == iunknown.SaveToLocalLog
                  &&     SaveToWindowsEventLog == iunknown.SaveToWindowsEventLog
                  &&     ShowBalloon == iunknown.ShowBalloon
                  &&     SendEmail == iunknown.SendEmail
                  &&     Syslog == iunknown.Syslog;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
