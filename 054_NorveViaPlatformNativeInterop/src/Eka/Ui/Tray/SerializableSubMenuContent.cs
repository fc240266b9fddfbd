/*
 * Exposes a native tree node whose leading bytes form a SubMenuItem and whose field at offset 40
 * is a list of further nodes of the same type. Item returns a SubMenuItem wrapper over the same
 * holder and address. Assigning Item copies another item's native data into this node through
 * Module1.jez. Equals compares the item and then the children, which recurses through the whole
 * subtree.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui.Tray
{
    using System;
    using System.Runtime.InteropServices;

    using NorveVia.Platform.NativeInterop.Details;
    using System.Collections.Generic;
    using System.Linq;

    [NativeStructInfo (Id = 0x6B372470u)]
    public class SerializableSubMenuContent : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal SerializableSubMenuContent (IStructHolder holder) : base (holder, 0x6B372470u)
        {
        }

        internal unsafe SerializableSubMenuContent (IStructHolder owner, void* pointer) : base (owner, pointer, 0x6B372470u)
        {
        }

        protected unsafe SerializableSubMenuContent (IStructHolder owner, void* pointer, uint id) : base (owner, pointer, id)
        {
        }

        protected SerializableSubMenuContent (IStructHolder holder, uint id) : base (holder, id)
        {
        }

        internal unsafe global::ui.tray.SerializableSubMenuContent* v ()
        {
            return (global::ui.tray.SerializableSubMenuContent*)m_holder.GetValue ();
        }

        public unsafe SubMenuItem Item {
            get {
                var serializableSubMenuContent = (global::ui.tray.SerializableSubMenuContent*)m_holder.GetValue ();
                // The SubMenuItem shares this node's holder and starting address. Its fields at
                // offsets 0, 4 and 36 are therefore this node's own leading bytes, and setting
                // them through the wrapper changes this node.
                var result = new SubMenuItem (m_holder, serializableSubMenuContent);
                System.GC.KeepAlive(this);
                return result;
            }
            set {
                // Reading value.m_holder throws NullReferenceException when value is null, before
                // anything is copied.
                void* sourcePointer = value.m_holder.GetValue ();
                global::ui.tray.SubMenuItem* item = (global::ui.tray.SubMenuItem*)m_holder.GetValue ();
                global::ui.tray.SubMenuItem* sourceItem = (global::ui.tray.SubMenuItem*)sourcePointer;
                // Module1.jez receives the destination first and the source second. value is kept
                // alive afterwards, so its memory stays reachable until the copy has finished.
                Module1.jez (item, sourceItem);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe global::System.Collections.Generic.IList<SerializableSubMenuContent> ChildItems {
            get {
                // Offset 40 lies past SubMenuItem's last field at offset 36, which keeps the child
                // list clear of the item data.
                void* pointer = ((byte*)m_holder.GetValue () + 40);
                var result = new NorveVia.Platform.NativeInterop.Details.lu(new StructHolderFieldReference(m_holder, pointer));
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
            var other = obj as SerializableSubMenuContent;
            if (other == null) {
                return false;
            }
            bool result = (this.Item.Equals (other.Item) && 
                    (global::System.Linq.Enumerable.SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.Ui.Tray.SerializableSubMenuContent>((global::System.Collections.Generic.IEnumerable<global::NorveVia.Platform.NativeInterop.Eka.Ui.Tray.SerializableSubMenuContent>)(this.ChildItems), (global::System.Collections.Generic.IEnumerable<global::NorveVia.Platform.NativeInterop.Eka.Ui.Tray.SerializableSubMenuContent>)(other.ChildItems))));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
