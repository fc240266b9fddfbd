/*
 * Models settings for several users in one native struct: a list of per-user entries at offset
 * 0x0, a default settings block at 0x10 and a system-wide block at 0x14. The list and both blocks
 * are returned as fresh wrapper objects built on this object's holder, each pointing at its offset
 * inside the same native struct. Equals compares the list element by element in order, then
 * compares the two blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    // Id = 0xD6EA9B48
    [NativeStructInfo(Id = 0xD6EA9B48)]
    public partial class IpmMultiUserPersistentSettings : EkaStruct, IUnknownStruct
    {
        internal IpmMultiUserPersistentSettings(IStructHolder holder)
          : base(holder, 0xD6EA9B48)
        { }

        internal unsafe IpmMultiUserPersistentSettings(IStructHolder owner, void* pointer)
          : base(owner, pointer, 0xD6EA9B48)
        { }

        protected unsafe IpmMultiUserPersistentSettings(IStructHolder owner, void* pointer, uint id)
          : base(owner, pointer, id)
        { }

        protected IpmMultiUserPersistentSettings(IStructHolder holder, uint id)
          : base(holder, id)
        { }

        internal unsafe product_platform.ipm.IpmMultiUserPersistentSettings* v()
        {
            return (product_platform.ipm.IpmMultiUserPersistentSettings*)this.m_holder.GetValue();
        }

        public unsafe IList<InternalIpmUserPersistentSettings> PerUserSettings
        {
            get
            {
                // The field reference points at offset 0x0, the base address itself, and
                // ListSimpleHolder exposes the native list there as an IList of per-user entries.
                // A new list wrapper is built on each access.
                var fieldReference0 = new StructHolderFieldReference(this.m_holder, (void*)this.m_holder.GetValue());
                var listSimpleHolder0 = new ListSimpleHolder<InternalIpmUserPersistentSettings>(fieldReference0);
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return (IList<InternalIpmUserPersistentSettings>)listSimpleHolder0;
            }
        }

        public unsafe IpmUserPersistentSettings DefaultUserSettings
        {
            get
            {
                product_platform.ipm.IpmMultiUserPersistentSettings* ipmIpmMultiUserPersistentSettingsPtr
                    = (product_platform.ipm.IpmMultiUserPersistentSettings*) this.m_holder.GetValue();
                // A settings block is four one-byte flags, so the default block covers 0x10 to
                // 0x13, and the system block at 0x14 covers 0x14 to 0x17.
                var ipmUserPersistentSettings =
                    new IpmUserPersistentSettings(this.m_holder,
                        (void*) ((IntPtr) ipmIpmMultiUserPersistentSettingsPtr + 0x10));
                GC.KeepAlive((object) this);
                return ipmUserPersistentSettings;
            }
        }

        public unsafe IpmUserPersistentSettings SystemGlobalSettings
        {
            get
            {
                product_platform.ipm.IpmMultiUserPersistentSettings* ipmIpmMultiUserPersistentSettingsPtr
                    = (product_platform.ipm.IpmMultiUserPersistentSettings*) this.m_holder.GetValue();
                var ipmUserPersistentSettings =
                    new IpmUserPersistentSettings(this.m_holder,
                        (void*) ((IntPtr) ipmIpmMultiUserPersistentSettingsPtr + 0x14));
                GC.KeepAlive((object) this);
                return ipmUserPersistentSettings;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var newSettings = obj as IpmMultiUserPersistentSettings;
            if (newSettings == null)
            {
                return false;
            }
            // SequenceEqual walks both lists in order and calls Equals on each pair, so a
            // different count or order gives false. For example, entries for users A, B compared
            // against B, A are unequal. The default and system blocks are then compared flag by
            // flag.
            var result = this.PerUserSettings.SequenceEqual(newSettings.PerUserSettings)
                   && this.DefaultUserSettings.Equals(newSettings.DefaultUserSettings)
                   && this.SystemGlobalSettings.Equals(newSettings.SystemGlobalSettings);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
