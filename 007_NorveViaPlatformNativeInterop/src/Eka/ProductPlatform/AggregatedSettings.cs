/*
 * Models a native aggregate of product settings as a tree of managed proxies: the outer proxy
 * hands out list wrappers over its native collections, and nested proxies cover legacy
 * task-manager entries, task-manager requests and service entries, each reading and writing its
 * string through Module1 calls on its native pointer. Equality is by value: lists are compared
 * element by element with SequenceEqual, which calls Equals on each pair so nested proxies such as
 * LegacyTaskManagerSettings apply their own comparison, and strings are compared by content. Each
 * native access is followed by GC.KeepAlive so the proxy stays reachable while its raw pointer is
 * in use.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Collections.Generic;
using System.Linq;
using global::NativeLayouts;
using global::product_platform;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    /// <summary>
    /// C# proxy for eka::product_platform::AggregatedSettings structure
    /// </summary>
    [NativeStructInfo(Id = 0xA57E36F8u)]
    public partial class AggregatedSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the aggregate's struct id; the holder-only form lets the
        /// base supply the storage, and the pointer form binds the proxy to an address inside an
        /// owner. The protected pair lets a derived proxy pass its own id.
        /// </summary>
        internal AggregatedSettings(IStructHolder holder) : base(holder, 0xA57E36F8u) {}
        internal unsafe AggregatedSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA57E36F8u) {}
        
        protected unsafe AggregatedSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected AggregatedSettings(IStructHolder holder, uint id) : base(holder, id) {}

        /// <summary>
        /// Reinterprets the address that GetNativeValue returns as the typed native aggregate for
        /// interop code that needs typed access; only the pointer is cast, and no data is copied.
        /// </summary>
        internal unsafe global::product_platform.AggregatedSettings* NativePointer()
        { return ((global::product_platform.AggregatedSettings*) GetNativeValue()); }

        /// <summary>
        /// Proxy for "legacy_task_manager_settings" refer to native developer documentation
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.LegacyTaskManagerSettings> LegacyTaskManagerSettingsProperty
        {
            get
            {
                // A new wrapper is built on every get, bound to this proxy's holder through a
                // field reference, so two reads return different list instances over the same
                // native field.
                void* fieldPointer = GetNativeValue();
                global::NorveVia.Platform.NativeInterop.Details.LegacyTaskManagerSettingsList list = new LegacyTaskManagerSettingsList(new StructHolderFieldReference(m_holder, fieldPointer));
                // Keeps this proxy and its holder reachable until the wrapper has been built from
                // the raw field pointer.
                System.GC.KeepAlive(this);
                return list;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// True if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if (obj == null)
            {
                return false;
            }

            // The as cast returns null for types that do not match, so only this proxy type or a
            // subclass reaches the list comparison.
            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings;
            if (other == null)
            {
                return false;
            }

            // SequenceEqual requires equal counts and pairwise equal elements in the same order:
            // lists [a, b] and [b, a] are unequal, two empty lists are equal, and && stops at the
            // first pair of lists that differs.
            if (LegacyTaskManagerSettingsProperty.SequenceEqual(other.LegacyTaskManagerSettingsProperty) && TaskManagerSettingsRequests.SequenceEqual(other.TaskManagerSettingsRequests) && TaskManagerSettingsRequestsPragueAdhoc.SequenceEqual(other.TaskManagerSettingsRequestsPragueAdhoc) && ServiceSettingsProperty.SequenceEqual(other.ServiceSettingsProperty) && CompatibilityLayerSettings.SequenceEqual(other.CompatibilityLayerSettings) && FacadeSettings.SequenceEqual(other.FacadeSettings))
            {
                     result = true;
            }
            else
            {
                     result = false;
            }

            System.GC.KeepAlive(this);
            // Keeps the other aggregate reachable while its lists are still being read.
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;

        }

        /// <summary>
        /// C# proxy for eka::product_platform::AggregatedSettings::LegacyTaskManagerSettings structure
        /// </summary>
        [NativeStructInfo(Id = 0x3B5E3C08u)]
        public partial class LegacyTaskManagerSettings : EkaStruct, IUnknownStruct
        {
            /// <summary>
            /// Same constructor set as the outer proxy, but carrying this nested record's own
            /// struct id.
            /// </summary>
            internal LegacyTaskManagerSettings(IStructHolder holder) : base(holder, 0x3B5E3C08u) {}
            internal unsafe LegacyTaskManagerSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x3B5E3C08u) {}
            
            protected unsafe LegacyTaskManagerSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
            protected LegacyTaskManagerSettings(IStructHolder holder, uint id) : base(holder, id) {}

            internal unsafe global::product_platform.AggregatedSettings.LegacyTaskManagerSettings* NativePointer()
            { return ((global::product_platform.AggregatedSettings.LegacyTaskManagerSettings*) GetNativeValue()); }

            /// <summary>
            /// Proxy for "profile" refer to native developer documentation
            /// </summary>
            public unsafe string Profile
            {
                get
                {
                    // Module1 reads the text buffer at the native pointer, and the result is
                    // copied into a new managed string, so later native changes do not alter a
                    // value already returned.
                    string text = new string(Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
                    System.GC.KeepAlive(this);
                    return text;
                }
                set
                {
                    // Writes the managed string back into the native text buffer through Module1;
                    // nothing is cached, so the next get reads whatever is stored natively.
                    Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)GetNativeValue(), value);
                    System.GC.KeepAlive(this);
                }
            }

            /// <summary>
            /// Determines whether the specified object is equal to the current object.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns>
            /// True if the specified object  is equal to the current object; otherwise, false.
            /// </returns>
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                bool result;
                if (obj == null)
                {
                    return false;
                }

                global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.LegacyTaskManagerSettings other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.LegacyTaskManagerSettings;
                if (other == null)
                {
                    return false;
                }

                // Profile is compared by string content, then Settings element by element; for
                // example, equal profiles with settings lists of lengths 2 and 3 give false.
                if (Profile == other.Profile && Settings.SequenceEqual(other.Settings))
                {
                         result = true;
                }
                else
                {
                         result = false;
                }

                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result;

            }
        }
        /// <summary>
        /// C# proxy for eka::product_platform::AggregatedSettings::TaskManagerSettingsRequest structure
        /// </summary>
        [NativeStructInfo(Id = 0x581AD919u)]
        public partial class TaskManagerSettingsRequest : EkaStruct, IUnknownStruct
        {
            /// <summary>
            /// Constructor set for the request record; it passes the request's own struct id to the
            /// base.
            /// </summary>
            internal TaskManagerSettingsRequest(IStructHolder holder) : base(holder, 0x581AD919u) {}
            internal unsafe TaskManagerSettingsRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 0x581AD919u) {}
            
            protected unsafe TaskManagerSettingsRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
            protected TaskManagerSettingsRequest(IStructHolder holder, uint id) : base(holder, id) {}

            internal unsafe global::product_platform.AggregatedSettings.TaskManagerSettingsRequest* NativePointer()
            { return ((global::product_platform.AggregatedSettings.TaskManagerSettingsRequest*) GetNativeValue()); }

            /// <summary>
            /// Proxy for "profile" refer to native developer documentation
            /// </summary>
            public unsafe string Profile
            {
                get
                {
                    // Same text-buffer read as in LegacyTaskManagerSettings, which returns a fresh
                    // managed copy on every get.
                    string text = new string(Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
                    System.GC.KeepAlive(this);
                    return text;
                }
                set
                {
                    // The new profile goes straight into native storage through Module1, with no
                    // managed copy kept.
                    Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)GetNativeValue(), value);
                    System.GC.KeepAlive(this);
                }
            }

            /// <summary>
            /// Determines whether the specified object is equal to the current object.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns>
            /// True if the specified object  is equal to the current object; otherwise, false.
            /// </returns>
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                bool result;
                if (obj == null)
                {
                    return false;
                }

                global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.TaskManagerSettingsRequest other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.TaskManagerSettingsRequest;
                if (other == null)
                {
                    return false;
                }

                // Profile is compared by string content and Options with its == operator; && skips
                // reading Options once the profiles differ.
                if (Profile == other.Profile && Options == other.Options)
                {
                         result = true;
                }
                else
                {
                         result = false;
                }

                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result;

            }
        }
        /// <summary>
        /// C# proxy for eka::product_platform::AggregatedSettings::ServiceSettings structure
        /// </summary>
        [NativeStructInfo(Id = 0x5103A82Du)]
        public partial class ServiceSettings : EkaStruct, IUnknownStruct
        {
            /// <summary>
            /// Constructor set for the service record, passing its own struct id to the base.
            /// </summary>
            internal ServiceSettings(IStructHolder holder) : base(holder, 0x5103A82Du) {}
            internal unsafe ServiceSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x5103A82Du) {}
            
            protected unsafe ServiceSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
            protected ServiceSettings(IStructHolder holder, uint id) : base(holder, id) {}

            internal unsafe global::product_platform.AggregatedSettings.ServiceSettings* NativePointer()
            { return ((global::product_platform.AggregatedSettings.ServiceSettings*) GetNativeValue()); }

            /// <summary>
            /// Proxy for "service_name" refer to native developer documentation
            /// </summary>
            public unsafe string ServiceName
            {
                get
                {
                    // Uses the char-buffer read rather than the text-buffer calls of the two other
                    // nested proxies, so this field travels through Module1.ReadNativeChars and
                    // WriteNativeChars.
                    string text = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                    System.GC.KeepAlive(this);
                    return text;
                }
                set
                {
                    // Writes the service name back through the char-buffer call, which is the
                    // counterpart of the getter's read.
                    Module1.WriteNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue(), value);
                    System.GC.KeepAlive(this);
                }
            }
        }
    }
}
