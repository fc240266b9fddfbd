namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using global::NorveVia.Platform.NativeInterop.Details;

    using global::NorveVia.UI.Framework.Eka;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.UI.Framework.Eka.UnmanagedEntities;


    [NativeStructInfo(Id = 1257715696u)]
    public partial class DailyActivityReport : EkaStruct, IUnknownStruct
    {
        /// <summary> Initializes a new instance of the <see cref="DailyActivityReport" /> struct using a managed struct holder. </summary>
        /// <param name="holder"> The struct holder to use for the backing memory of the struct. </param>
        internal DailyActivityReport(IStructHolder holder)
            : base(holder, 1257715696u)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="DailyActivityReport" /> struct using a native pointer. </summary>
        /// <param name="owner"> The owner of the memory pointed to by <paramref name="pointer"/>. </param>
        /// <param name="pointer"> The native pointer to the memory to be used as the backing memory of the struct. </param>
        internal unsafe DailyActivityReport(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1257715696u)
        {
        }

        /// <summary>
        /// Initializes a new instance lf the struct
        /// </summary>
        /// <param name="owner">The struct owner</param>
        /// <param name="pointer">Native pointer</param>
        /// <param name="id">The struct native identifier</param>
        protected unsafe DailyActivityReport(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes the struct
        /// </summary>
        /// <param name="holder">The struct holder</param>
        /// <param name="id">The struct native identifier</param>
        protected DailyActivityReport(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the backing memory as the native record. The pointer is only valid while
        /// this wrapper stays alive.
        /// </summary>
        internal unsafe global::bl.reporting.DailyActivityReport* AsNativePointer()
        {
            return (global::bl.reporting.DailyActivityReport*)this.GetNativeValue();
        }

        /// <summary> The report timestamp. </summary>
        public unsafe global::System.DateTime Timestamp
        {
            get
            {
                // The native datetime_t is copied out first and then passed to
                // Module1.FromUnixSeconds. The conversion therefore works on a local copy rather
                // than on live native memory.
                var value = default(global::datetime_t);
                var p = (global::bl.reporting.DailyActivityReport*)this.GetNativeValue();
                value = *(global::datetime_t*)p;
                var retValue = global::Module1.FromUnixSeconds(value);
                // Keeps the native memory alive until the value has been copied and converted.
                global::System.GC.KeepAlive(this);
                return retValue;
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

            // Only another DailyActivityReport, or a derived instance, can compare equal.
            DailyActivityReport other = obj as DailyActivityReport;
            if (other == null)
            {
                return false;
            }

            // Begin generated block for member comparison
            var cr = ((this.Timestamp == other.Timestamp)
                      && (this.Events.SequenceEqual(other.Events)));

            // Timestamps are compared after conversion to DateTime. Events are compared element by
            // element and in order, so a report with the same events in a different order is not
            // equal.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return (bool)cr;
        }
    }
}
