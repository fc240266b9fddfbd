/*
 * Wraps a native task-startup configuration record as an EkaStruct with struct id 1359308086.
 * Settings exposes part of the record as a TaskSettings wrapper built on the same holder, and
 * Equals compares Settings and then Credentials. Each access is followed by GC.KeepAlive, so the
 * wrapper stays reachable while its raw pointer is in use.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1359308086u)]
    public partial class TaskStartupConfig : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors always register this type's id. The protected constructors
        /// take an id, so a derived type can use the same base constructors with its own.
        /// </summary>
        internal TaskStartupConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 1359308086u)
        {
        }

        internal unsafe TaskStartupConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 1359308086u)
        {
        }

        protected unsafe TaskStartupConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected TaskStartupConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe app_core.facade.TaskStartupConfig* AsNativePointer()
        {
            return (app_core.facade.TaskStartupConfig*)GetNativeValue();
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskSettings Settings
        {
            get
            {
                // Every get builds a new TaskSettings on this struct's m_holder and on this
                // record's own pointer, with no offset. Two reads therefore give two distinct
                // objects, so they must be compared with Equals, never by reference.
                app_core.facade.TaskStartupConfig* pInstance_ = ((app_core.facade.TaskStartupConfig*)GetNativeValue());
                global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskSettings settings = new global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskSettings(this.m_holder, ((void*)(pInstance_)));
                GC.KeepAlive(this);
                return settings;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.TaskStartupConfig nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.TaskStartupConfig);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            // Settings.Equals runs first, and Credentials.Equals runs only when the settings
            // match. An instance of any subclass passes the as-cast above and is judged on these
            // two members alone.
            if ((this.Settings.Equals(nativeobj.Settings) 
                        && this.Credentials.Equals(nativeobj.Credentials)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers stay reachable until the property reads made during the comparison
            // have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
