/*
 * Two managed views over native heuristic descriptions. One is a single heuristic with id, name,
 * description, enabled flag and recommended mode. The other is a group with id, name, description
 * and a collection of heuristics. Unlike the other wrappers in this document, Id here has a
 * setter, so these objects both read and modify their native memory in place through
 * GetNativeValue. Each access, read or write, ends with GC.KeepAlive so the wrapper stays
 * reachable until the pointer operation finishes.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Sw
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1427101898u)]
    public partial class HeuristicInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal HeuristicInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 1427101898u)
        {
        }
        internal unsafe HeuristicInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 1427101898u)
        {
        }
        protected unsafe HeuristicInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected HeuristicInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.sw.HeuristicInfo* NativeHeuristicInfoPointer()
        {
            return (NativeLayouts.sw.HeuristicInfo*)GetNativeValue();
        }
        public unsafe global::System.UInt32 Id
        {
            get
            {
                // The native field is a signed int at offset zero. In the default unchecked
                // context the casts reinterpret the bits: a stored -1 reads back as 4294967295,
                // and setting 4294967295 stores -1, so values round-trip unchanged.
                int val = *(int*) this.GetNativeValue();
                global::System.GC.KeepAlive(this);
                return (uint)val;
            }
            // The write goes directly into native memory with no range check, which is safe for
            // the cast because every uint maps to exactly one int bit pattern.
            set
            {
                *(int*) this.GetNativeValue() = (int)value;
                global::System.GC.KeepAlive(this);
            }
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            HeuristicInfo other = obj as HeuristicInfo;
            if (other == null)
            {
                return false;
            }
            // All five fields must match; they are compared left to right and the comparison stops
            // at the first difference.
            bool result = (this.Id == other.Id && this.Name == other.Name && this.Description == other.Description && this.Enabled == other.Enabled && this.RecommendedMode == other.RecommendedMode);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 769213023u)]
    public partial class HeuristicGroupInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal HeuristicGroupInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 769213023u)
        {
        }
        internal unsafe HeuristicGroupInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 769213023u)
        {
        }
        protected unsafe HeuristicGroupInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected HeuristicGroupInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.sw.HeuristicGroupInfo* NativeHeuristicGroupInfoPointer()
        {
            return (NativeLayouts.sw.HeuristicGroupInfo*)GetNativeValue();
        }
        /// <summary>
        /// Uses the same offset-zero int layout and unchecked reinterpretation as HeuristicInfo.Id;
        /// for example, a stored int of -2 reads as 4294967294.
        /// </summary>
        public unsafe global::System.UInt32 Id
        {
            get
            {
                int val = *(int*) this.GetNativeValue();
                global::System.GC.KeepAlive(this);
                return (uint)val;
            }
            set
            {
                *(int*) this.GetNativeValue() = (int)value;
                global::System.GC.KeepAlive(this);
            }
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            HeuristicGroupInfo other = obj as HeuristicGroupInfo;
            if (other == null)
            {
                return false;
            }
            // Heuristics is compared with SequenceEqual, so both groups must list the same number
            // of items in the same order. Each pair is matched by the default equality comparer,
            // which uses an overridden Equals where the element type has one. A null sequence on
            // either side makes SequenceEqual throw ArgumentNullException.
            bool result = (this.Id == other.Id && this.Name == other.Name && this.Description == other.Description && global::System.Linq.Enumerable.SequenceEqual(this.Heuristics, other.Heuristics));
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
