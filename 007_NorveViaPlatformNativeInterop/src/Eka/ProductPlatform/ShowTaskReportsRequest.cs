namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using global::NorveVia.Platform.NativeInterop.Details;

    using global::NorveVia.UI.Framework.Eka;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.UI.Framework.Eka.UnmanagedEntities;


    /// <summary>
    /// This Id must be the same value that every constructor passes to the base class.
    /// </summary>
    [NativeStructInfo(Id = 3778788083u)]
    public class ShowTaskReportsRequest : EkaStruct, IUnknownStruct
    {
        /// <summary> Initializes a new instance of the <see cref="ShowTaskReportsRequest" /> struct using a managed struct holder. </summary>
        /// <param name="holder"> The struct holder to use for the backing memory of the struct. </param>
        internal ShowTaskReportsRequest(IStructHolder holder)
            : base(holder, 3778788083u)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="ShowTaskReportsRequest" /> struct using a native pointer. </summary>
        /// <param name="owner"> The owner of the memory pointed to by <paramref name="pointer"/>. </param>
        /// <param name="pointer"> The native pointer to the memory to be used as the backing memory of the struct. </param>
        internal unsafe ShowTaskReportsRequest(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3778788083u)
        {
        }

        /// <summary>
        /// Initializes a new instance lf the struct
        /// </summary>
        /// <param name="owner">The struct owner</param>
        /// <param name="pointer">Native pointer</param>
        /// <param name="id">The struct native identifier</param>
        protected unsafe ShowTaskReportsRequest(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes the struct
        /// </summary>
        /// <param name="holder">The struct holder</param>
        /// <param name="id">The struct native identifier</param>
        protected ShowTaskReportsRequest(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the backing memory as the native record. The pointer is only valid while
        /// this wrapper stays alive.
        /// </summary>
        internal unsafe global::product_platform.ShowTaskReportsRequest* AsNativePointer()
        {
            return (global::product_platform.ShowTaskReportsRequest*)this.GetNativeValue();
        }

        /// <summary> The name of the task to be shown. </summary>
        public unsafe string TaskName
        {
            get
            {
                // The task name is copied into a managed string. The returned value stays valid
                // after the wrapper and its native memory are released.
                var s = global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)this.GetNativeValue());
                string r = new string(s);
                // Keeps the native memory alive until the copy above has completed.
                global::System.GC.KeepAlive(this);
                return r;
            }
        }

        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Generated code:

            // Check if other isn't of right type
            if (obj == null)
            {
                return false;
            }

            // Only another ShowTaskReportsRequest, or a derived instance, can compare equal. A
            // settings request with the same name is not equal.
            ShowTaskReportsRequest other = obj as ShowTaskReportsRequest;
            if (other == null)
            {
                return false;
            }

            // Begin generated block for member comparison
            var cr = (this.TaskName == other.TaskName);

            // Keeps both wrappers reachable until the task names have been read.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return (bool)cr;
        }
    }
}
