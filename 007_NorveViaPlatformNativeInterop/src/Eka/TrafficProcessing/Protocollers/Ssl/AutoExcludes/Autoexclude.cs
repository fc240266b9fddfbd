/*
 * Wraps two native SSL auto-exclude structs: a delay entry keyed by an application category, and
 * the overall settings with a mode, a domain cap and a delay list. Both read native memory through
 * GetNativeValue and compare by value in Equals.
 */
using System;
using System.Linq;
using NorveVia.UI.Framework.Services.Localization;
using NorveVia.Platform.NativeInterop.Details;
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes
{
    [NativeStructInfo(Id = 2806353696)]
    public partial class AutoExcludeDelaySettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Passes the attribute's identifier to the base, and the protected overloads below let a
        /// derived class pass its own.
        /// </summary>
        internal AutoExcludeDelaySettings(IStructHolder holder) : base(holder, 2806353696)
        {
        }

        internal unsafe AutoExcludeDelaySettings(IStructHolder owner, void* pointer) : base(owner, pointer, 2806353696)
        {
        }

        protected unsafe AutoExcludeDelaySettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AutoExcludeDelaySettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe global::traffic_processing.protocollers.ssl.auto_excludes.AutoExcludeDelaySettings* ToNativePointer()
        {
            return (global::traffic_processing.protocollers.ssl.auto_excludes.AutoExcludeDelaySettings*)GetNativeValue();
        }

        /// <summary>
        /// The property is read-only here. The category GUID is the first field of the native entry
        /// and is decoded by NativeMethods.ReadGuid from the guid_t layout rather than by a pointer
        /// cast.
        /// </summary>
        public unsafe Guid ApplicationCategory
        {
            get
            {
                var ret = NativeMethods.ReadGuid((global::NativeLayouts.guid_t*)GetNativeValue());
                GC.KeepAlive(this);
                return ret;
            }
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var ss = obj as AutoExcludeDelaySettings;
            if (ss == null)
                return false;
            // An object of a class derived from AutoExcludeDelaySettings also passes the as cast,
            // so it can compare equal when these three fields match.
            var ret = ApplicationCategory == ss.ApplicationCategory && ErrorReason == ss.ErrorReason && Delay == ss.Delay;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }

    [NativeStructInfo(Id = 3867421299)]
    public partial class Settings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Follows the same constructor pattern as the delay entry, with this struct's own
        /// identifier.
        /// </summary>
        internal Settings(IStructHolder holder) : base(holder, 3867421299)
        {
        }

        internal unsafe Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 3867421299)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe global::traffic_processing.protocollers.ssl.auto_excludes.Settings* ToNativePointer()
        {
            return (global::traffic_processing.protocollers.ssl.auto_excludes.Settings*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var ss = obj as Settings;
            if (ss == null)
                return false;
            // The delay list is compared in order with SequenceEqual and the default equality
            // comparer, so the same entries in a different order make two settings unequal.
            var ret = Mode == ss.Mode
                && MaxDomainsCount == ss.MaxDomainsCount
                && AutoexcludeDelays.SequenceEqual(ss.AutoexcludeDelays);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }
}
#pragma warning restore 1591
