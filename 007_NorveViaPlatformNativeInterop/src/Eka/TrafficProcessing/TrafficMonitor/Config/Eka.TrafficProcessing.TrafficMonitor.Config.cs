/*
 * Wraps a native SSL exclusion record from the traffic monitor configuration and reads Domain from
 * a native character buffer at the start of the struct, building a new managed string on each
 * read. Equals compares the domain, the file name, the minimum and maximum version, the vendor and
 * the signer in that order, and returns false at the first difference.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config
{

    /// <summary>
    /// A wrapper class for cpp-kill structure 'traffic_processing::traffic_monitor::config::SslExclude'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 447085601)]
    #pragma warning disable 108
    public partial class SslExclude : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones forward an id
        /// from a derived wrapper.
        /// </summary>
        internal SslExclude(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 447085601)
        { }

        internal unsafe SslExclude(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 447085601)
        { }

        protected unsafe SslExclude(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        { }

        protected SslExclude(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        { }

        internal unsafe global::traffic_processing.traffic_monitor.config.SslExclude* NativePointer()
        {
            return (global::traffic_processing.traffic_monitor.config.SslExclude*)this.GetNativeValue();
        }

        /// <summary>
        /// Access the 'Domain' field of the cpp structure
        /// </summary>
        public unsafe string Domain
        {
            get
            {
                // The struct's start address is cast to a character buffer, and the characters
                // returned by Module1.ReadNativeChars become a new string on every get.
                var result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue()));
                // Keeps the wrapper reachable until the characters have been read.
                global::System.GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The is null pattern test ignores any overloaded == operator.
            if (obj is null)
            {
                return false;
            }

            // The as cast yields null for other types, which returns false below; derived types
            // pass the cast.
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config.SslExclude;
            if (other is null)
            {
                return false;
            }

            bool result;
            // Domain uses string ==, which is ordinal and case-sensitive, so "Example.com" and
            // "example.com" differ. Each later field is read only if all earlier ones matched.
            if (Domain == other.Domain && 
                Filename == other.Filename && 
                VersionMin == other.VersionMin && 
                VersionMax == other.VersionMax && 
                Vendor == other.Vendor && 
                Signer == other.Signer)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            
            // Both objects stay reachable until every native read in the comparison has finished.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
