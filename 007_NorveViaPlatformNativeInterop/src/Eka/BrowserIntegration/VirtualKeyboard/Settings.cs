/*
 * Wraps a native virtual keyboard settings record whose one exposed member is a list of per-user
 * settings. That list wrapper is built on a field reference to this wrapper's holder and native
 * address. Equality compares the two lists element by element, in order.
 */
using System;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
    [NativeStructInfo(Id = 1365049719u)]
    public class Settings : EkaStruct, IUnknownStruct
    {
        internal Settings(IStructHolder holder)
            : base(holder, 1365049719u)
        {
        }

        /// <summary>
        /// A new native record, as the virtual keyboard settings controller starts from.
        /// </summary>
        public Settings()
            : this(NativePragueStruct.Create(1365049719u))
        {
        }

        internal unsafe Settings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1365049719u)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe browser_integration.virtual_keyboard.Settings* GetVirtualKeyboardPointer()
        {
            return (browser_integration.virtual_keyboard.Settings*)GetNativeValue();
        }

        public unsafe global::System.Collections.Generic.IList<UserSettings> UserSettings
        {
            get
            {
                void* nativeValue = GetNativeValue();
                // A new list wrapper is made on every get, so two reads give distinct objects.
                // Compare their contents, not their references.
                VirtualKeyboardUserSettingsList result = new VirtualKeyboardUserSettingsList(new StructHolderFieldReference(m_holder, nativeValue));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            Settings settings = obj as Settings;
            if (settings == null)
            {
                return false;
            }

            // SequenceEqual needs the same count and pairwise-equal items in the same order. Lists
            // [a, b] and [b, a] are unequal, and so are [a] and [a, a].
            bool result = UserSettings.SequenceEqual(settings.UserSettings);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
