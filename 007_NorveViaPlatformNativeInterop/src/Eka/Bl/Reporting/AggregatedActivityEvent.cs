namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using global::NorveVia.Platform.NativeInterop.Details;

    using global::NorveVia.UI.Framework.Eka;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.UI.Framework.Eka.UnmanagedEntities;


    [NativeStructInfo(Id = 1035708036u)]
    public partial class AggregatedActivityEvent : EkaStruct, IUnknownStruct
    {
        /// <summary> Initializes a new instance of the <see cref="AggregatedActivityEvent" /> struct using a managed struct holder. </summary>
        /// <param name="holder"> The struct holder to use for the backing memory of the struct. </param>
        internal AggregatedActivityEvent(IStructHolder holder)
            : base(holder, 1035708036u)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="AggregatedActivityEvent" /> struct using a native pointer. </summary>
        /// <param name="owner"> The owner of the memory pointed to by <paramref name="pointer"/>. </param>
        /// <param name="pointer"> The native pointer to the memory to be used as the backing memory of the struct. </param>
        internal unsafe AggregatedActivityEvent(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1035708036u)
        {
        }

        /// <summary>
        /// Initializes a new instance lf the struct
        /// </summary>
        /// <param name="owner">The struct owner</param>
        /// <param name="pointer">Native pointer</param>
        /// <param name="id">The struct native identifier</param>
        protected unsafe AggregatedActivityEvent(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes the struct
        /// </summary>
        /// <param name="holder">The struct holder</param>
        /// <param name="id">The struct native identifier</param>
        protected AggregatedActivityEvent(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the backing memory as the native record. The pointer is only valid while
        /// this wrapper stays alive.
        /// </summary>
        internal unsafe global::bl.reporting.AggregatedActivityEvent* AsNativePointer()
        {
            return (global::bl.reporting.AggregatedActivityEvent*)this.GetNativeValue();
        }

        /// <summary> Event identifier. </summary>
        public unsafe uint EventId
        {
            get
            {
                // The field is stored as a signed int and reinterpreted bit for bit. For example,
                // a native value of -1 reads as 4294967295.
                var value = *(int*)this.GetNativeValue();
                global::System.GC.KeepAlive(this);
                return (uint)value;
            }
            // The setter applies the reverse cast without a range check. For example, 3000000000
            // is stored as -1294967296 and reads back as 3000000000.
            set
            {
                *(int*)this.GetNativeValue() = (int)value;
                // Keeps the native memory alive until the write has landed.
                global::System.GC.KeepAlive(this);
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

            // Only another AggregatedActivityEvent, or a derived instance, can compare equal.
            AggregatedActivityEvent other = obj as AggregatedActivityEvent;
            if (other == null)
            {
                return false;
            }

            // Begin generated block for member comparison
            var cr = ((this.EventId == other.EventId)
                      && (this.TotalCount == other.TotalCount)
                      && (this.LastTaskId == other.LastTaskId)
                      && (this.LastTaskGroup == other.LastTaskGroup)
                      && (this.LastTimestamp == other.LastTimestamp)
                      && (this.LastSeverity == other.LastSeverity)
                      && (this.EventData == other.EventData));

            // Every field is read from native memory, so both wrappers stay reachable until the
            // last comparison has finished.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return (bool)cr;
        }
    }
}
