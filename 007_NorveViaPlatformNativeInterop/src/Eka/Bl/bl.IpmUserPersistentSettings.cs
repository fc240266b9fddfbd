/*
 * Wraps three native settings structs as managed objects whose properties read and write native
 * memory through GetNativeValue. Each class passes its NativeStructInfo Id to the EkaStruct base.
 * A multi-user settings object exposes a per-user list of internal settings, each holding a user
 * SID and a nested IpmUserPersistentSettings. Equals therefore cascades: the multi-user comparison
 * walks the list, each list element compares its SID and nested settings, and the nested settings
 * compare boolean flags. Native accesses are followed by GC.KeepAlive so the wrapper stays
 * reachable until the raw pointer is no longer used.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Details.NativeStructInfo(Id = 2660932678u)]
    public partial class IpmUserPersistentSettings : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal IpmUserPersistentSettings(Details.IStructHolder holder)
            : base(holder, 2660932678u)
        {
        }

        internal unsafe IpmUserPersistentSettings(Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2660932678u)
        {
        }

        /// <summary>
        /// Protected overloads forward a caller-supplied Id, so a derived wrapper can reuse this
        /// layout under its own struct Id.
        /// </summary>
        protected unsafe IpmUserPersistentSettings(Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected IpmUserPersistentSettings(Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the native address typed as the native struct, for internal code that needs
        /// field access beyond the properties shown here.
        /// </summary>
        internal unsafe bl.IpmUserPersistentSettings* v()
        {
            return (bl.IpmUserPersistentSettings*)GetNativeValue();
        }

        public unsafe bool EnableNews
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // EnableNews sits at offset 0 of the native struct; the getter treats any nonzero
                // byte as true, so a stored 2 reads as true, while the setter writes through a
                // bool pointer.
                bool result = *(byte*)GetNativeValue() != 0;
                // Keeps the wrapper reachable until after the raw read, so it cannot be collected
                // while the native pointer is in use.
                global::System.GC.KeepAlive(this);
                return result;
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                *(bool*)GetNativeValue() = value;
                global::System.GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An object of another type yields false rather than throwing, so comparing against an
            // InternalIpmUserPersistentSettings is simply unequal.
            if (!(obj is IpmUserPersistentSettings ipmUserPersistentSettings))
            {
                return false;
            }
            bool isEqual;
            // Equality is by value over four flags read from native memory: two wrappers over
            // different native structs with identical flags compare equal, and any single
            // differing flag makes the result false.
            if (EnableNews == ipmUserPersistentSettings.EnableNews && EnableSimpleNews == ipmUserPersistentSettings.EnableSimpleNews && EnableSecurityNews == ipmUserPersistentSettings.EnableSecurityNews && (EnableMarketingNotifications == ipmUserPersistentSettings.EnableMarketingNotifications))
            {
                isEqual = true;
            }
            else
            {
                isEqual = false;
            }
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return isEqual;
        }
    }
    [Details.NativeStructInfo(Id = 2307043365u)]
    public partial class InternalIpmUserPersistentSettings : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal InternalIpmUserPersistentSettings(Details.IStructHolder holder)
            : base(holder, 2307043365u)
        {
        }

        internal unsafe InternalIpmUserPersistentSettings(Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2307043365u)
        {
        }

        protected unsafe InternalIpmUserPersistentSettings(Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected InternalIpmUserPersistentSettings(Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.InternalIpmUserPersistentSettings* v()
        {
            return (bl.InternalIpmUserPersistentSettings*)GetNativeValue();
        }

        public unsafe string UserSid
        {
            get
            {
                // The managed string is a copy built from the pointer Module1.acgo returns for the
                // native value, so later changes to native memory do not alter a string already
                // returned.
                string result = new string(Module1.acgo((eka.types.fk*)GetNativeValue()));
                global::System.GC.KeepAlive(this);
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
            bool isEqual;
            if (!(obj is InternalIpmUserPersistentSettings internalIpmUserPersistentSettings))
            {
                return false;
            }
            string otherUserSid = internalIpmUserPersistentSettings.UserSid;
            // The != operator compares SIDs ordinally and case-sensitively; when they differ, the
            // nested Settings are never read.
            if (UserSid != otherUserSid)
            {
                isEqual = false;
            }
            else
            {
                IpmUserPersistentSettings settings = Settings;
                IpmUserPersistentSettings other = internalIpmUserPersistentSettings.Settings;
                // Delegates to IpmUserPersistentSettings.Equals, so matching SIDs alone are not
                // enough and the four flags must match too.
                isEqual = settings.Equals(other);
            }
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return isEqual;
        }
    }
    [Details.NativeStructInfo(Id = 2496214751u)]
    public partial class IpmMultiUserPersistentSettings : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal IpmMultiUserPersistentSettings(Details.IStructHolder holder)
            : base(holder, 2496214751u)
        {
        }

        internal unsafe IpmMultiUserPersistentSettings(Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2496214751u)
        {
        }

        protected unsafe IpmMultiUserPersistentSettings(Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected IpmMultiUserPersistentSettings(Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.IpmMultiUserPersistentSettings* v()
        {
            return (bl.IpmMultiUserPersistentSettings*)GetNativeValue();
        }

        public unsafe global::System.Collections.Generic.IList<InternalIpmUserPersistentSettings> PerUserSettings
        {
            get
            {
                void* nativeValue = GetNativeValue();
                // Each call wraps m_holder and the current native address in a new
                // StructHolderFieldReference and a new Details.we, so repeated reads return
                // distinct objects built from the same holder and address.
                Details.we result = new Details.we(new Details.StructHolderFieldReference(m_holder, nativeValue));
                global::System.GC.KeepAlive(this);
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
            bool isEqual;
            if (!(obj is IpmMultiUserPersistentSettings ipmMultiUserPersistentSettings))
            {
                return false;
            }
            global::System.Collections.Generic.IList<InternalIpmUserPersistentSettings> perUserSettings = ipmMultiUserPersistentSettings.PerUserSettings;
            // SequenceEqual requires equal length and pairwise Equals in order, so lists [A, B]
            // and [B, A] are unequal even with identical elements, while two empty lists are
            // equal.
            if (!global::System.Linq.Enumerable.SequenceEqual(PerUserSettings, perUserSettings))
            {
                isEqual = false;
            }
            else
            {
                IpmUserPersistentSettings defaultUserSettings = DefaultUserSettings;
                IpmUserPersistentSettings other = ipmMultiUserPersistentSettings.DefaultUserSettings;
                // Default-user settings are compared only after the per-user lists match, and
                // system-global settings only after that, so the first mismatch ends the
                // comparison.
                if (!defaultUserSettings.Equals(other))
                {
                    isEqual = false;
                }
                else
                {
                    IpmUserPersistentSettings systemGlobalSettings = SystemGlobalSettings;
                    IpmUserPersistentSettings otherSystemGlobalSettings = ipmMultiUserPersistentSettings.SystemGlobalSettings;
                    isEqual = systemGlobalSettings.Equals(otherSystemGlobalSettings);
                }
            }
            // Keeps both wrappers alive until every native-backed property read above has
            // finished.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return isEqual;
        }
    }
}
