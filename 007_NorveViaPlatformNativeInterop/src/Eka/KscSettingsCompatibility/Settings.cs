/*
 * Managed wrappers expose native settings structs from the ksc_settings_compatibility layout. Each
 * class derives from EkaStruct and fetches its struct through m_holder.GetValue() on every access.
 * Each field becomes a primitive, a string, or another wrapper built from the same holder and the
 * field's address. BehaviourDetection Settings nests SharedFoldersAntiCryptor, which nests
 * PolicyValue wrappers, and PolicyValue4597c50b exposes a FolderRule list, so reads walk down this
 * tree one pointer step per property. Whole-field setters hand the payload to NativeMethods assign
 * routines and then copy the mandatory and locked flags. Equals overrides compare field by field
 * down the same tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
#pragma warning disable IDE1006 // Naming Styles

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    namespace Kart.BehaviourDetection
    {
        /// <summary>
        /// Wraps the native BehaviourDetection SharedFoldersAntiCryptor struct. The Id in the
        /// attribute equals the constant the two internal constructors pass to the base, so both
        /// must change together.
        /// </summary>
        [NativeStructInfo(Id = 3319652842)]
        public class SharedFoldersAntiCryptor: EkaStruct, IUnknownStruct
        {
            /// <summary>
            /// Takes only a holder and no separate pointer, so every accessor reads whatever
            /// m_holder.GetValue() returns for that holder.
            /// </summary>
            internal unsafe SharedFoldersAntiCryptor(IStructHolder holder)
                : base(holder, 3319652842)
            {
            }

            /// <summary>
            /// Parent getters such as Settings.SfAntiCryptor call this overload with the parent's
            /// holder and the address of the embedded sf_anti_cryptor field.
            /// </summary>
            internal unsafe SharedFoldersAntiCryptor(IStructHolder owner, void* pointer): base(owner, pointer, 3319652842)
            {
            }

            /// <summary>
            /// Protected overloads let a derived wrapper pass its own struct id instead of the
            /// fixed one.
            /// </summary>
            protected unsafe SharedFoldersAntiCryptor(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id)
            {
            }

            protected SharedFoldersAntiCryptor(IStructHolder holder, uint id)
                : base(holder, id)
            {
            }

            /// <summary>
            /// Returns the typed native pointer without any GC.KeepAlive, so a caller must keep
            /// this wrapper reachable for as long as it uses the pointer.
            /// </summary>
            internal unsafe ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor* v()
            {
                    return (ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)(m_holder.GetValue());
            }


            public unsafe PolicyValuea0fc73cf Enabled
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)(m_holder.GetValue());
                    // A new PolicyValuea0fc73cf is built from this holder and the address of the
                    // enabled field on every read. Two reads give two different objects, so
                    // compare them with Equals rather than by reference.
                    var retVal = new PolicyValuea0fc73cf(m_holder, (void*)&pT->enabled);
                    // Placed after the last use of pT, this keeps the wrapper reachable until the
                    // field address has been handed to the new object, so the collector cannot
                    // reclaim it mid-access.
                    GC.KeepAlive(this);
                    return retVal;
                }
            }


            /// <summary>
            /// Same pattern as Enabled; the returned policy value carries a
            /// BehaviourDetection.Action enum.
            /// </summary>
            public unsafe PolicyValue866ea56 Action
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)(m_holder.GetValue());
                    var retVal = new PolicyValue866ea56(m_holder, (void*)&pT->action);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }


            /// <summary>
            /// Read-only at this level: with no setter, the whole block_session_timeout field
            /// cannot be replaced from here.
            /// </summary>
            public unsafe PolicyValuea211699a BlockSessionTimeout
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)(m_holder.GetValue());
                    var retVal = new PolicyValuea211699a(m_holder, (void*)&pT->block_session_timeout);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }


            /// <summary>
            /// Unlike the scalar policy fields above, this one has a setter that replaces the whole
            /// field from another wrapper's native value.
            /// </summary>
            public unsafe PolicyValue36e148c6 ExclusionsList
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)(m_holder.GetValue());
                    var retVal = new PolicyValue36e148c6(m_holder, (void*)&pT->exclusions_list);
                    GC.KeepAlive(this);
                    return retVal;
                }
                
                set
                {
                    // pLeft is the exclusions_list field inside this struct, and pRight is the
                    // start of the source wrapper's native value. A null value throws
                    // NullReferenceException at value.m_holder before anything is written.
                    var pLeft = (ksc_settings_compatibility.NativePolicyValue36e148c6*)&((ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)(m_holder.GetValue()))->exclusions_list;
                    var pRight = (ksc_settings_compatibility.NativePolicyValue36e148c6*)value.m_holder.GetValue(); 
                    // The list payload goes through NativeMethods.AssignExclusionsValue rather
                    // than a managed byte copy, while the two flags below are plain field copies.
                    // If the native call throws, the flags keep their old values.
                    NativeMethods.AssignExclusionsValue(&pLeft->value, &pRight->value); 
                    pLeft->mandatory = pRight->mandatory; 
                    pLeft->locked = pRight->locked;
                    // Both this and value stay reachable past the last pointer use, because pLeft
                    // and pRight point into memory reached through each object's holder.
                    GC.KeepAlive(this);
                    GC.KeepAlive(value);
                    GC.KeepAlive(this);
                }
            }


            /// <summary>
            /// Wraps a BehaviourDetection.ProtectionScopeMode policy value; read-only here.
            /// </summary>
            public unsafe PolicyValueade0fa5c ProtectionScope
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)(m_holder.GetValue());
                    var retVal = new PolicyValueade0fa5c(m_holder, (void*)&pT->protection_scope);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }


            /// <summary>
            /// Both folder-list fields use PolicyValue4597c50b, whose Value is an IList of
            /// FolderRule.
            /// </summary>
            public unsafe PolicyValue4597c50b SpecificFoldersList
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)(m_holder.GetValue());
                    var retVal = new PolicyValue4597c50b(m_holder, (void*)&pT->specific_folders_list);
                    GC.KeepAlive(this);
                    return retVal;
                }
                
                set
                {
                    var pLeft = (ksc_settings_compatibility.NativePolicyValue4597c50b*)&((ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)(m_holder.GetValue()))->specific_folders_list;
                    var pRight = (ksc_settings_compatibility.NativePolicyValue4597c50b*)value.m_holder.GetValue(); 
                    // Same order as the ExclusionsList setter: the FolderRule list goes through
                    // NativeMethods.AssignFolderRulesValue first, then mandatory and locked are
                    // copied.
                    NativeMethods.AssignFolderRulesValue(&pLeft->value, &pRight->value); 
                    pLeft->mandatory = pRight->mandatory; 
                    pLeft->locked = pRight->locked;
                    GC.KeepAlive(this);
                    GC.KeepAlive(value);
                    GC.KeepAlive(this);
                }
            }


            /// <summary>
            /// Same type and setter logic as SpecificFoldersList but targets exclude_folders_list.
            /// The field name appears in both the getter and the setter, so both must change
            /// together.
            /// </summary>
            public unsafe PolicyValue4597c50b ExcludeFoldersList
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)(m_holder.GetValue());
                    var retVal = new PolicyValue4597c50b(m_holder, (void*)&pT->exclude_folders_list);
                    GC.KeepAlive(this);
                    return retVal;
                }
                
                set
                {
                    var pLeft = (ksc_settings_compatibility.NativePolicyValue4597c50b*)&((ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)(m_holder.GetValue()))->exclude_folders_list;
                    var pRight = (ksc_settings_compatibility.NativePolicyValue4597c50b*)value.m_holder.GetValue(); 
                    // Writes into exclude_folders_list only; specific_folders_list is untouched.
                    NativeMethods.AssignFolderRulesValue(&pLeft->value, &pRight->value); 
                    pLeft->mandatory = pRight->mandatory; 
                    pLeft->locked = pRight->locked;
                    GC.KeepAlive(this);
                    GC.KeepAlive(value);
                    GC.KeepAlive(this);
                }
            }


            /// <summary>
            /// MarshalAs U1 marks the bool result as one byte for interop; managed callers see an
            /// ordinary bool.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }
                
                // Because the check uses as, an instance of a class derived from
                // SharedFoldersAntiCryptor with matching fields also counts as equal.
                SharedFoldersAntiCryptor arg = obj as SharedFoldersAntiCryptor;
                if (arg == null)
                {
                    return false;
                }
                
                bool retVal;
                // Compares all seven policy fields in declaration order and stops at the first
                // mismatch. Each getter builds fresh wrappers on both sides, so the result rests
                // on those wrappers' own Equals overrides; the two folder lists compare element by
                // element.
                if (this.Enabled.Equals(arg.Enabled) && this.Action.Equals(arg.Action) && this.BlockSessionTimeout.Equals(arg.BlockSessionTimeout) && this.ExclusionsList.Equals(arg.ExclusionsList) && this.ProtectionScope.Equals(arg.ProtectionScope) && this.SpecificFoldersList.Equals(arg.SpecificFoldersList) && this.ExcludeFoldersList.Equals(arg.ExcludeFoldersList)) {retVal = true; } else {retVal = false; }
                GC.KeepAlive(this);
                // obj is kept alive as well, since arg's getters read native memory through its
                // holder.
                GC.KeepAlive(obj);
                return retVal;
            }
        }
    }

    namespace Kart.BehaviourDetection
    {
        /// <summary>
        /// Top-level BehaviourDetection settings wrapper whose sf_anti_cryptor field embeds the
        /// SharedFoldersAntiCryptor struct wrapped above.
        /// </summary>
        [NativeStructInfo(Id = 1041337484)]
        public class Settings: EkaStruct, IUnknownStruct
        {
            internal unsafe Settings(IStructHolder holder)
                : base(holder, 1041337484)
            {
            }

            internal unsafe Settings(IStructHolder owner, void* pointer): base(owner, pointer, 1041337484)
            {
            }

            protected unsafe Settings(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id)
            {
            }

            protected Settings(IStructHolder holder, uint id)
                : base(holder, id)
            {
            }

            internal unsafe ksc_settings_compatibility.kart.BehaviourDetection.Settings* v()
            {
                    return (ksc_settings_compatibility.kart.BehaviourDetection.Settings*)(m_holder.GetValue());
            }


            public unsafe PolicyValuea0fc73cf Enabled
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.Settings*)(m_holder.GetValue());
                    var retVal = new PolicyValuea0fc73cf(m_holder, (void*)&pT->enabled);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }


            public unsafe PolicyValue866ea56 Action
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.Settings*)(m_holder.GetValue());
                    var retVal = new PolicyValue866ea56(m_holder, (void*)&pT->action);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }


            /// <summary>
            /// Same policy value type as Enabled, read from local_protection.
            /// </summary>
            public unsafe PolicyValuea0fc73cf LocalProtection
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.Settings*)(m_holder.GetValue());
                    var retVal = new PolicyValuea0fc73cf(m_holder, (void*)&pT->local_protection);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }


            public unsafe SharedFoldersAntiCryptor SfAntiCryptor
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.Settings*)(m_holder.GetValue());
                    // Hands this holder and the address of sf_anti_cryptor to the
                    // owner-and-pointer constructor, so nested property reads start from the
                    // embedded struct.
                    var retVal = new SharedFoldersAntiCryptor(m_holder, (void*)&pT->sf_anti_cryptor);
                    GC.KeepAlive(this);
                    return retVal;
                }
                
                set
                {
                    var pLeft = (ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)&((ksc_settings_compatibility.kart.BehaviourDetection.Settings*)(m_holder.GetValue()))->sf_anti_cryptor;
                    var pRight = (ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor*)value.m_holder.GetValue(); 
                    // The whole nested struct is assigned in one native call. Unlike the
                    // policy-value setters, no flags are copied here, since the struct has none at
                    // this level.
                    NativeMethods.AssignSharedFoldersAntiCryptor(pLeft, pRight); 
                    GC.KeepAlive(this);
                    GC.KeepAlive(value);
                    GC.KeepAlive(this);
                }
            }


            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }
                
                Settings arg = obj as Settings;
                if (arg == null)
                {
                    return false;
                }
                
                bool retVal;
                // SfAntiCryptor.Equals goes on into its seven policy fields, so one Settings
                // comparison reads every field of both structs, ending early at the first
                // mismatch.
                if (this.Enabled.Equals(arg.Enabled) && this.Action.Equals(arg.Action) && this.LocalProtection.Equals(arg.LocalProtection) && this.SfAntiCryptor.Equals(arg.SfAntiCryptor)) {retVal = true; } else {retVal = false; }
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return retVal;
            }
        }
    }

    namespace Kart.ExploitPrevention
    {
        /// <summary>
        /// Separate Settings class in the ExploitPrevention namespace with its own id. The two
        /// Settings classes are unrelated types, so Equals between them returns false at the as
        /// check.
        /// </summary>
        [NativeStructInfo(Id = 2005625785)]
        public class Settings: EkaStruct, IUnknownStruct
        {
            internal unsafe Settings(IStructHolder holder)
                : base(holder, 2005625785)
            {
            }

            internal unsafe Settings(IStructHolder owner, void* pointer): base(owner, pointer, 2005625785)
            {
            }

            protected unsafe Settings(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id)
            {
            }

            protected Settings(IStructHolder holder, uint id)
                : base(holder, id)
            {
            }

            internal unsafe ksc_settings_compatibility.kart.ExploitPrevention.Settings* v()
            {
                    return (ksc_settings_compatibility.kart.ExploitPrevention.Settings*)(m_holder.GetValue());
            }


            public unsafe PolicyValuea0fc73cf Enabled
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.ExploitPrevention.Settings*)(m_holder.GetValue());
                    var retVal = new PolicyValuea0fc73cf(m_holder, (void*)&pT->enabled);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }


            /// <summary>
            /// Read-only and uses the same policy value type as Enabled.
            /// </summary>
            public unsafe PolicyValuea0fc73cf EnableSystemProcessesMemoryProtection
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.ExploitPrevention.Settings*)(m_holder.GetValue());
                    var retVal = new PolicyValuea0fc73cf(m_holder, (void*)&pT->___pad0[0]);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }


            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }
                
                Settings arg = obj as Settings;
                if (arg == null)
                {
                    return false;
                }
                
                bool retVal;
                // Both policy values must match for the settings to be equal.
                if (this.Enabled.Equals(arg.Enabled) && this.EnableSystemProcessesMemoryProtection.Equals(arg.EnableSystemProcessesMemoryProtection)) {retVal = true; } else {retVal = false; }
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return retVal;
            }
        }
    }

    namespace Kart.BehaviourDetection
    {
        /// <summary>
        /// One entry in a folder list: a bool flag and a path string, read directly rather than
        /// through policy-value wrappers.
        /// </summary>
        [NativeStructInfo(Id = 1274166629)]
        public class FolderRule: EkaStruct, IUnknownStruct
        {
            internal unsafe FolderRule(IStructHolder holder)
                : base(holder, 1274166629)
            {
            }

            internal unsafe FolderRule(IStructHolder owner, void* pointer): base(owner, pointer, 1274166629)
            {
            }

            protected unsafe FolderRule(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id)
            {
            }

            protected FolderRule(IStructHolder holder, uint id)
                : base(holder, id)
            {
            }

            internal unsafe ksc_settings_compatibility.kart.BehaviourDetection.FolderRule* v()
            {
                    return (ksc_settings_compatibility.kart.BehaviourDetection.FolderRule*)(m_holder.GetValue());
            }


            public unsafe bool Enabled
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.FolderRule*)(m_holder.GetValue());
                    // Reads the field as a raw byte and treats any nonzero value as true, so a
                    // stored 2 reads back as true.
                    var retVal = (*(byte*)&pT->enabled != 0);
                    GC.KeepAlive(this);
                    return retVal;
                }
                
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    // Stores the managed bool straight into the field, which is 1 or 0 for
                    // ordinary true and false values.
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.FolderRule*)(m_holder.GetValue());
                    *(bool*)&pT->enabled = value; 
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }


            /// <summary>
            /// Read-only; the path cannot be changed through this wrapper.
            /// </summary>
            public unsafe String Path
            {
                get
                {
                    var pT = (ksc_settings_compatibility.kart.BehaviourDetection.FolderRule*)(m_holder.GetValue());
                    // new string(char*) copies the null-terminated characters from
                    // NativeMethods.GetStringData into a new managed string on every read. The
                    // result stays valid after this wrapper is gone.
                    var retVal = new string(NativeMethods.GetStringData((eka.types.WideString*)&pT->path));
                    GC.KeepAlive(this);
                    return retVal;
                }
            }


            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }
                
                FolderRule arg = obj as FolderRule;
                if (arg == null)
                {
                    return false;
                }
                
                bool retVal;
                // Path uses string.Equals, which is ordinal and case-sensitive, so two rules whose
                // paths differ only in letter case are not equal.
                if (this.Enabled.Equals(arg.Enabled) && this.Path.Equals(arg.Path)) {retVal = true; } else {retVal = false; }
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return retVal;
            }
        }
    }

    /// <summary>
    /// Policy value whose payload is a BehaviourDetection.Action enum, stored beside mandatory and
    /// locked flags in NativePolicyValue866ea56.
    /// </summary>
    [NativeStructInfo(Id = 140962390)]
    public class PolicyValue866ea56: EkaStruct, IUnknownStruct
    {
        internal unsafe PolicyValue866ea56(IStructHolder holder)
            : base(holder, 140962390)
        {
        }

        internal unsafe PolicyValue866ea56(IStructHolder owner, void* pointer): base(owner, pointer, 140962390)
        {
        }

        protected unsafe PolicyValue866ea56(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id)
        {
        }

        protected PolicyValue866ea56(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.NativePolicyValue866ea56* v()
        {
                return (ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue());
        }


        public unsafe Kart.BehaviourDetection.Action Value
        {
            get
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue());
                // Reinterprets the value field's memory as the enum type with no range check, so
                // an integer that matches no named member is returned as is.
                var retVal = *(Kart.BehaviourDetection.Action*)&((ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue()))->value;
                GC.KeepAlive(this);
                return retVal;
            }
            
            // Writes the enum straight into the field; values outside the named members are stored
            // without validation.
            set
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue());
                *(Kart.BehaviourDetection.Action*)&((ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue()))->value = value; 
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }


        public unsafe bool Mandatory
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue());
                // Flags follow the same byte rule as FolderRule.Enabled: any nonzero byte reads as
                // true.
                var retVal = (*(byte*)&((ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue()))->mandatory != 0);
                GC.KeepAlive(this);
                return retVal;
            }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue());
                *(bool*)&((ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue()))->mandatory = value; 
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Stored in its own field, so setting Locked never changes Mandatory and vice versa.
        /// </summary>
        public unsafe bool Locked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue());
                var retVal = (*(byte*)&((ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue()))->locked != 0);
                GC.KeepAlive(this);
                return retVal;
            }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue());
                *(bool*)&((ksc_settings_compatibility.NativePolicyValue866ea56*)(m_holder.GetValue()))->locked = value; 
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            PolicyValue866ea56 arg = obj as PolicyValue866ea56;
            if (arg == null)
            {
                return false;
            }
            
            bool retVal;
            // All three parts must match: the enum value, then Mandatory, then Locked, with
            // evaluation stopping at the first difference.
            if (this.Value.Equals(arg.Value) && this.Mandatory.Equals(arg.Mandatory) && this.Locked.Equals(arg.Locked)) {retVal = true; } else {retVal = false; }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }


    /// <summary>
    /// Same shape as PolicyValue866ea56 but with a ProtectionScopeMode payload.
    /// </summary>
    [NativeStructInfo(Id = 2917202524)]
    public class PolicyValueade0fa5c: EkaStruct, IUnknownStruct
    {
        internal unsafe PolicyValueade0fa5c(IStructHolder holder)
            : base(holder, 2917202524)
        {
        }

        internal unsafe PolicyValueade0fa5c(IStructHolder owner, void* pointer): base(owner, pointer, 2917202524)
        {
        }

        protected unsafe PolicyValueade0fa5c(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id)
        {
        }

        protected PolicyValueade0fa5c(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.NativePolicyValueade0fa5c* v()
        {
                return (ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue());
        }


        public unsafe Kart.BehaviourDetection.ProtectionScopeMode Value
        {
            get
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue());
                // Same unchecked reinterpretation as the Action value: any stored integer comes
                // back as a ProtectionScopeMode.
                var retVal = *(Kart.BehaviourDetection.ProtectionScopeMode*)&((ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue()))->value;
                GC.KeepAlive(this);
                return retVal;
            }
            
            set
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue());
                *(Kart.BehaviourDetection.ProtectionScopeMode*)&((ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue()))->value = value; 
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }


        public unsafe bool Mandatory
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue());
                // Nonzero byte reads as true, as in the other flag getters.
                var retVal = (*(byte*)&((ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue()))->mandatory != 0);
                GC.KeepAlive(this);
                return retVal;
            }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue());
                *(bool*)&((ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue()))->mandatory = value; 
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }


        public unsafe bool Locked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue());
                // Read separately from mandatory, which sits in its own field.
                var retVal = (*(byte*)&((ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue()))->locked != 0);
                GC.KeepAlive(this);
                return retVal;
            }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue());
                *(bool*)&((ksc_settings_compatibility.NativePolicyValueade0fa5c*)(m_holder.GetValue()))->locked = value; 
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            PolicyValueade0fa5c arg = obj as PolicyValueade0fa5c;
            if (arg == null)
            {
                return false;
            }
            
            bool retVal;
            // Equality needs the same scope mode and identical flags.
            if (this.Value.Equals(arg.Value) && this.Mandatory.Equals(arg.Mandatory) && this.Locked.Equals(arg.Locked)) {retVal = true; } else {retVal = false; }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }


    /// <summary>
    /// Policy value holding a list of FolderRule entries, used by both folder-list fields of
    /// SharedFoldersAntiCryptor.
    /// </summary>
    [NativeStructInfo(Id = 1167574283)]
    public class PolicyValue4597c50b: EkaStruct, IUnknownStruct
    {
        internal unsafe PolicyValue4597c50b(IStructHolder holder)
            : base(holder, 1167574283)
        {
        }

        internal unsafe PolicyValue4597c50b(IStructHolder owner, void* pointer): base(owner, pointer, 1167574283)
        {
        }

        protected unsafe PolicyValue4597c50b(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id)
        {
        }

        protected PolicyValue4597c50b(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.NativePolicyValue4597c50b* v()
        {
                return (ksc_settings_compatibility.NativePolicyValue4597c50b*)(m_holder.GetValue());
        }


        /// <summary>
        /// No setter, so the list as a whole can only be replaced by a parent setter such as
        /// SpecificFoldersList or ExcludeFoldersList.
        /// </summary>
        public unsafe System.Collections.Generic.IList<Kart.BehaviourDetection.FolderRule> Value
        {
            get
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValue4597c50b*)(m_holder.GetValue());
                // Builds a new FolderRuleList on every read, wrapping a StructHolderFieldReference
                // to this holder and the native struct pointer, so two reads give two distinct
                // list objects.
                var retVal = new FolderRuleList(new StructHolderFieldReference(m_holder, pThis));
                GC.KeepAlive(this);
                return retVal;
            }
        }


        public unsafe bool Mandatory
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValue4597c50b*)(m_holder.GetValue());
                // Same nonzero-byte rule for mandatory as the other policy values.
                var retVal = (*(byte*)&((ksc_settings_compatibility.NativePolicyValue4597c50b*)(m_holder.GetValue()))->mandatory != 0);
                GC.KeepAlive(this);
                return retVal;
            }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValue4597c50b*)(m_holder.GetValue());
                *(bool*)&((ksc_settings_compatibility.NativePolicyValue4597c50b*)(m_holder.GetValue()))->mandatory = value; 
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }


        public unsafe bool Locked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValue4597c50b*)(m_holder.GetValue());
                // Locked is read the same way, from its own byte.
                var retVal = (*(byte*)&((ksc_settings_compatibility.NativePolicyValue4597c50b*)(m_holder.GetValue()))->locked != 0);
                GC.KeepAlive(this);
                return retVal;
            }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var pThis = (ksc_settings_compatibility.NativePolicyValue4597c50b*)(m_holder.GetValue());
                *(bool*)&((ksc_settings_compatibility.NativePolicyValue4597c50b*)(m_holder.GetValue()))->locked = value; 
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            PolicyValue4597c50b arg = obj as PolicyValue4597c50b;
            if (arg == null)
            {
                return false;
            }
            
            bool retVal;
            // SequenceEqual walks both lists in order using FolderRule.Equals. Lists holding the
            // same rules in a different order, such as [A, B] and [B, A], or lists of different
            // lengths are unequal.
            if (this.Value.SequenceEqual(arg.Value) && this.Mandatory.Equals(arg.Mandatory) && this.Locked.Equals(arg.Locked)) {retVal = true; } else {retVal = false; }
            GC.KeepAlive(this);
            // Keeps obj reachable until after arg's list and flags have been read through its
            // holder.
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
