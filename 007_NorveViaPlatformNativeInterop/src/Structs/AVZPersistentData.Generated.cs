/*
 * Describes a 40-byte record that pairs a list of script threats at 16 with a rollback flag at 32.
 * Both are read live through Holder each time they are accessed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x9c630500, Size = 40)]
    public class AVZPersistentData : PragueStruct
    {
        internal AVZPersistentData(IStructHolder holder) : base(holder)
        {
        }
        protected AVZPersistentData(uint id) : base(id)
        {
        }
        public AVZPersistentData() : base(0x9c630500) { }
        /// <summary>
        /// The list has no setter, so the reference can't be replaced through this property. Its
        /// elements are typed only as PragueStruct, so code that needs AVZCustomScriptThreat
        /// members must test or cast each element.
        /// </summary>
        public virtual IExtendedList<PragueStruct> CustomScriptThreats
        {
            get
            {
                var _val = Holder.GetArray<PragueStruct>(16, 16, 0);
                GC.KeepAlive(this);
                return _val;
            }
        }
        public virtual bool RollbackPossible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(32, 4, 1);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 32, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
