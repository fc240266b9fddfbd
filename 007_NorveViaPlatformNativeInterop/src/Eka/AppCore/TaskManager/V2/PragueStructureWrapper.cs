using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Collections.Generic;
using System.Linq;
using global::app_core.task_manager.v2;
using global::NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    /// <summary>
    /// C# proxy for eka::app_core::task_manager::v2::PragueStructureWrapper structure
    /// </summary>
    [NativeStructInfo(Id = 0xB33BB485u)]
    public partial class PragueStructureWrapper : EkaStruct, IUnknownStruct
    {
        internal PragueStructureWrapper(IStructHolder holder) : base(holder, 0xB33BB485u) {}
        internal unsafe PragueStructureWrapper(IStructHolder owner, void* pointer) : base(owner, pointer, 0xB33BB485u) {}
        
        protected unsafe PragueStructureWrapper(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected PragueStructureWrapper(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe global::app_core.task_manager.v2.PragueStructureWrapper* NativePointer()
        { return ((global::app_core.task_manager.v2.PragueStructureWrapper*) GetNativeValue()); }

        /// <summary>
        /// Proxy for "data" refer to native developer documentation
        /// </summary>
        public unsafe IList<byte> Data
        {
            get
            {
                void* @field = GetNativeValue();
                // Returns a live view over the native byte vector, not a copy; later native
                // changes show through it.
                global::NorveVia.Platform.NativeInterop.Details.ByteVectorWrapper bytes = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, @field));
                System.GC.KeepAlive(this);
                return bytes;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// True if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.PragueStructureWrapper other = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.PragueStructureWrapper;
            if (other == null)
            {
                return false;
            }

            // The bytes are compared in order with SequenceEqual, so equal contents in the same
            // order are required, together with the same TypeId.
            if (Data.SequenceEqual(other.Data) && TypeId == other.TypeId)
            {
                     result = true;
            }
            else
            {
                     result = false;
            }

            // Keeps both proxies alive while their native byte lists are enumerated.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;

        }
    }
}
