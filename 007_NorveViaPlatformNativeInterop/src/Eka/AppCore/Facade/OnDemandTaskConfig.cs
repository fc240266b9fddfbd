/*
 * Wraps a native on-demand task configuration record as an EkaStruct with struct id 371223002.
 * TryGetScheduleCopy first asks Module1.xfw whether a value can be produced and only then calls
 * Module1.rqy. Equals hands both raw record pointers to Module1.AreOptionalBbaEqual before it
 * compares Credentials and Settings. OnDemandTaskConfigOptional derives from this class and builds
 * its own comparison on top of this Equals.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 371223002u)]
    public partial class OnDemandTaskConfig : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use this type's id. The protected constructors take an id so
        /// that a subclass can pass its own.
        /// </summary>
        internal OnDemandTaskConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 371223002u)
        {
        }

        internal unsafe OnDemandTaskConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 371223002u)
        {
        }

        protected unsafe OnDemandTaskConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected OnDemandTaskConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe app_core.facade.OnDemandTaskConfig* AsNativePointer()
        {
            return (app_core.facade.OnDemandTaskConfig*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool TryGetScheduleCopy(out global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
        {
            // Module1.xfw is consulted with the record pointer first. A false answer sets value to
            // null and returns false without ever calling Module1.rqy.
            if (!Module1.xfw((NativeLayouts.NativeTaskConfig*)GetNativeValue()))
            {
                GC.KeepAlive(this);
                value = null;
                return false;
            }
            // The pointer is fetched again and passed to Module1.rqy. Its result comes back typed
            // only as EkaStruct, so a caller has to cast it to the wrapper type it expects.
            app_core.facade.OnDemandTaskConfig* pInstance_ = ((app_core.facade.OnDemandTaskConfig*)GetNativeValue());
            value = Module1.rqy(((NativeLayouts.NativeTaskConfig*)(pInstance_)));
            GC.KeepAlive(this);
            return true;
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfig nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfig);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            void* pNativeValue_ = nativeobj.GetNativeValue();
            // The other wrapper's raw pointer goes straight into Module1.AreOptionalBbaEqual along
            // with this one. That check runs first, and Credentials and then Settings are compared
            // only after it passes.
            if (((Module1.AreOptionalBbaEqual(((NativeLayouts.NativeTaskConfig*)(GetNativeValue())), ((NativeLayouts.NativeTaskConfig*)(pNativeValue_))) 
                        && (this.Credentials.Equals(nativeobj.Credentials) 
                        && this.Settings.Equals(nativeobj.Settings)))))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // obj must stay reachable up to here because its raw pointer, not just a property
            // value, was handed to native code above.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
