/*
 * Wraps a native tray submenu node: the item at the start of the record plus a list of child
 * nodes. Item returns a SubMenuItem over the same native memory and holder, and its setter copies
 * another item's native record into place. Equals compares the item, then the children, so the
 * comparison recurses through the whole subtree.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Tray
{
	/// <summary>
	/// Представление конструктора подменю
	/// </summary>
	[NativeStructInfo(Id = 0x6B372470)]
	public partial class SerializableSubMenuContent : EkaStruct, IUnknownStruct
	{
		internal SerializableSubMenuContent(IStructHolder holder) : base(holder, 0x6B372470)
		{
		}

		unsafe internal SerializableSubMenuContent(IStructHolder owner, void* pointer) : base(owner, pointer, 0x6B372470)
		{
		}

		unsafe protected SerializableSubMenuContent(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected SerializableSubMenuContent(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		unsafe internal ui.tray.SerializableSubMenuContent* ToNativePointer()
		{
			return (ui.tray.SerializableSubMenuContent*)GetNativeValue();
		}

		/// <summary>
		/// Текущий пункт подменю
		/// </summary>
		public unsafe SubMenuItem Item
		{
			get
			{
				// The SubMenuItem lives at the start of this record, so the content's base address
				// doubles as the item's address. The new wrapper shares m_holder, and changes made
				// through it show up here.
				ui.tray.SerializableSubMenuContent* value = (ui.tray.SerializableSubMenuContent*)GetNativeValue();
				SubMenuItem result = new SubMenuItem(m_holder, value);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				void* nativeValue = value.NativeValue;
				// The assignment goes native to native, from value's record into this record's
				// item field. Passing null for value throws NullReferenceException at the
				// NativeValue read above.
				Module1.AssignSubMenuItem((ui.tray.SubMenuItem*)GetNativeValue(), (ui.tray.SubMenuItem*)nativeValue);
				GC.KeepAlive(this);
				// value must stay reachable until AssignSubMenuItem has finished reading from its
				// native pointer.
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Returns false for null or a non-SerializableSubMenuContent argument. Otherwise the item
		/// and the child list must both match.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				SerializableSubMenuContent serializableSubMenuContent = obj as SerializableSubMenuContent;
				if (serializableSubMenuContent == null)
				{
					result = false;
				}
				else
				{
					result = false;
					SubMenuItem item = Item;
					SubMenuItem item2 = serializableSubMenuContent.Item;
					// Delegates to SubMenuItem.Equals, which compares NavigationTarget,
					// LocalizedString and Enabled.
					bool flag = item.Equals(item2);
					if (flag)
					{
						IList<SerializableSubMenuContent> childItems = serializableSubMenuContent.ChildItems;
						// Each pair of children is compared with this same Equals, so the check
						// descends level by level. Any difference in order, count or depth makes
						// it false.
						bool flag2 = ChildItems.SequenceEqual(childItems);
						if (flag2)
						{
							result = true;
						}
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
				}
			}
			return result;
		}
	}
}
