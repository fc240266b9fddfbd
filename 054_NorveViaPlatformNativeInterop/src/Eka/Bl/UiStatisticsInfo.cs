/*
 * Exposes a native struct made of two sequence fields as IList views, one over map items at the
 * start of the struct and one over filter items 16 bytes in. Each getter builds a new list object
 * from a StructHolderFieldReference that pairs the shared holder with the field's address, so
 * repeated reads return distinct list instances. Equality compares both sequences element by
 * element, using the element types' own Equals.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Runtime.InteropServices;

    using NorveVia.Platform.NativeInterop.Details;
    using System.Collections.Generic;
    using System.Linq;

    [NativeStructInfo (Id = 0xA3E77040u)]
    public class UiStatisticsInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal UiStatisticsInfo (IStructHolder holder) : base (holder, 0xA3E77040u)
        {
        }

        internal unsafe UiStatisticsInfo (IStructHolder owner, void* pointer) : base (owner, pointer, 0xA3E77040u)
        {
        }

        protected unsafe UiStatisticsInfo (IStructHolder owner, void* pointer, uint id) : base (owner, pointer, id)
        {
        }

        protected UiStatisticsInfo (IStructHolder holder, uint id) : base (holder, id)
        {
        }

        internal unsafe global::bl.UiStatisticsInfo* v ()
        {
            return (global::bl.UiStatisticsInfo*)m_holder.GetValue ();
        }

        public unsafe global::System.Collections.Generic.IList<UiStatisticsMapItem> EventsMap {
            get {
                void* pointer = m_holder.GetValue ();
                // EventsMap uses offset 0, so its field starts where the struct itself starts.
                var result = new NorveVia.Platform.NativeInterop.Details.UiStatisticsMapItemVector(new StructHolderFieldReference(m_holder, pointer));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe global::System.Collections.Generic.IList<UiStatisticsFilterItem> Filters {
            get {
                // The 16-byte step places Filters after EventsMap. Changing either offset changes
                // which native field each list reads.
                void* pointer = ((byte*)m_holder.GetValue () + 16);
                var result = new NorveVia.Platform.NativeInterop.Details.UiStatisticsFilterItemVector(new StructHolderFieldReference(m_holder, pointer));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public override bool Equals (object obj)
        {
            if (obj == null) {
                return false;
            }
            var other = obj as UiStatisticsInfo;
            if (other == null) {
                return false;
            }
            // SequenceEqual returns false when the counts differ and true when both lists are
            // empty. For filters it calls UiStatisticsFilterItem.Equals, which matches the
            // identifier text and the Enabled byte. Because && short-circuits, Filters is never
            // read when EventsMap already differs.
            bool result = (global::System.Linq.Enumerable.SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.Bl.UiStatisticsMapItem>((global::System.Collections.Generic.IEnumerable<global::NorveVia.Platform.NativeInterop.Eka.Bl.UiStatisticsMapItem>)(this.EventsMap), (global::System.Collections.Generic.IEnumerable<global::NorveVia.Platform.NativeInterop.Eka.Bl.UiStatisticsMapItem>)(other.EventsMap)) && 
                    (global::System.Linq.Enumerable.SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.Bl.UiStatisticsFilterItem>((global::System.Collections.Generic.IEnumerable<global::NorveVia.Platform.NativeInterop.Eka.Bl.UiStatisticsFilterItem>)(this.Filters), (global::System.Collections.Generic.IEnumerable<global::NorveVia.Platform.NativeInterop.Eka.Bl.UiStatisticsFilterItem>)(other.Filters))));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
