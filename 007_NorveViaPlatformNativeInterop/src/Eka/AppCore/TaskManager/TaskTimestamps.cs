/*
 * Wraps native task timing data. StartTime copies a datetime_t from the start of the native struct
 * and converts it to System.DateTime with Module1.FromUnixSeconds on every read, and it has no
 * setter. Equals compares the start time, the duration and the active period in that order.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::task_manager::TaskTimestamps'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 484235292)]
    #pragma warning disable 108
    public partial class TaskTimestamps : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones forward an id
        /// from a derived wrapper.
        /// </summary>
        internal TaskTimestamps(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 484235292)
        {
        }
        
        internal unsafe TaskTimestamps(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 484235292)
        {
        }
        
        protected unsafe TaskTimestamps(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected TaskTimestamps(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.task_manager.TaskTimestamps* NativePointer()
        {
            return ((global::app_core.task_manager.TaskTimestamps*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Access the 'StartTime' field of the cpp structure
        /// </summary>
        public unsafe global::System.DateTime StartTime
        {
            get
            {
                datetime_t tempResult;
                global::app_core.task_manager.TaskTimestamps* p = ((global::app_core.task_manager.TaskTimestamps*)(this.GetNativeValue()));
                // The native value is copied into a local before conversion, so the conversion
                // works on that local value and not on native memory.
                tempResult = *((datetime_t*)(((void*)(p))));
                // Each read converts anew, so two reads of the same native value give equal
                // DateTime values.
                global::System.DateTime __retres = global::Module1.FromUnixSeconds(tempResult);
                // Keeps the wrapper reachable until the native value has been copied out.
                global::System.GC.KeepAlive(this);
                return __retres;
            }
        }
        
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskTimestamps __obj = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskTimestamps;
            if (__obj == null)
            {
                return false;
            }

            bool __retres;
            // The other object's start time is read first. DateTime == compares ticks only, so two
            // values with equal ticks but a different Kind count as equal.
            global::System.DateTime other = __obj.StartTime;
            // Duration and ActivePeriod are read only when the start times match.
            if (this.StartTime==other && this.Duration==__obj.Duration && this.ActivePeriod==__obj.ActivePeriod)
            {
                __retres = true;
            }
            else
            {
                __retres = false;
            }

            // Both objects stay reachable until every native read is finished.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return __retres;
        }
    }
}
#pragma warning restore 1591
