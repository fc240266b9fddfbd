/*
 * Wraps a native tray submenu item. NavigationTarget is a 32-bit value at the record's base
 * address. Equals matches on NavigationTarget, LocalizedString and Enabled, and
 * SerializableSubMenuContent uses it to compare the item of each node.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Tray
{
    /// <summary>
    /// Представление пункта подменю
    /// </summary>
    [NativeStructInfo(Id = 0xE123C748)]
    public partial class SubMenuItem : EkaStruct, IUnknownStruct
    {
        internal SubMenuItem(IStructHolder holder) : base(holder, 0xE123C748)
        {
        }

        unsafe internal SubMenuItem(IStructHolder owner, void* pointer) : base(owner, pointer, 0xE123C748)
        {
        }

        unsafe protected SubMenuItem(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SubMenuItem(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        unsafe internal ui.tray.SubMenuItem* ToNativePointer()
        {
            return (ui.tray.SubMenuItem*)GetNativeValue();
        }

        /// <summary>
        /// Цель навигации
        /// </summary>
        public unsafe uint NavigationTarget
        {
            get
            {
                // Stored as a signed int and reinterpreted on read. A stored -1 reads as
                // 4294967295, and the setter casts back bit for bit.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }
		/// <summary>
		/// Returns false for null or a non-SubMenuItem argument. The comparison stops at the first
		/// field that differs.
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
				SubMenuItem subMenuItem = obj as SubMenuItem;
				if (subMenuItem == null)
				{
					result = false;
				}
				else
				{
					result = false;
					// The numeric target is checked first, so the localized string is only built
					// for items that lead to the same place.
					bool flag = NavigationTarget == subMenuItem.NavigationTarget;
					if (flag)
					{
						string localizedString = subMenuItem.LocalizedString;
						bool flag2 = LocalizedString == localizedString && Enabled == subMenuItem.Enabled;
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
