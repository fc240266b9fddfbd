/*
 * Maps native struct id 804143307 to managed scan task settings. v() returns the holder's memory
 * typed as the native struct, and the constructors pass this id, or a derived type's id, to the
 * base.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    [NativeStructInfo(Id = 804143307)]
    public partial class RegistryScanTaskSettings : EkaStruct, IUnknownStruct
    {
        internal RegistryScanTaskSettings(IStructHolder holder) : base(holder, 804143307)
        { }

        internal unsafe RegistryScanTaskSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 804143307)
        { }

        protected unsafe RegistryScanTaskSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        { }

        protected RegistryScanTaskSettings(IStructHolder holder, uint id) : base(holder, id)
        { }

        internal unsafe performance_tools.RegistryScanTaskSettings* v()
        {
            return ((performance_tools.RegistryScanTaskSettings*)(m_holder.GetValue()));
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The as-cast accepts subclasses, so a derived settings object can also compare equal.
            var other = obj as RegistryScanTaskSettings;
            if (other == null)
            {
                return false;
            }

            // Only ExecutionMode is compared: two settings both in Fix mode are equal whatever
            // else the native struct holds.
            bool result = ExecutionMode == other.ExecutionMode;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
