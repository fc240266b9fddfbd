/*
 * Wraps a native trusted-URL settings record as an EkaStruct with struct id 1089899898.
 * EnableUrlClassifier reads and writes a flag at the start of the record, and Equals compares two
 * flags and then the user URL list element by element. GC.KeepAlive follows every native access.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1089899898u)]
    public partial class TrustedUrlsSettings : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors always use this type's id. The protected ones accept a
        /// subclass's id.
        /// </summary>
        internal TrustedUrlsSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 1089899898u)
        {
        }

        internal unsafe TrustedUrlsSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 1089899898u)
        {
        }

        protected unsafe TrustedUrlsSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected TrustedUrlsSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe traffic_processing.traffic_monitor.TrustedUrlsSettings* AsNativePointer()
        {
            return (traffic_processing.traffic_monitor.TrustedUrlsSettings*)GetNativeValue();
        }

        public unsafe bool EnableUrlClassifier
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // The flag is the first byte of the record: the pointer is read as bool* with no
                // offset, and the setter writes that same byte.
                bool result = (*((bool*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }

            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                *(((bool*)GetNativeValue())) = value;
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.TrustedUrlsSettings nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.TrustedUrlsSettings);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            // The list is compared last, with Enumerable.SequenceEqual, which calls each element's
            // Equals in order. Two empty lists are equal, the same URLs in a different order are
            // not, and a null list throws ArgumentNullException instead of returning false.
            if ((((this.EnableUrlClassifier == nativeobj.EnableUrlClassifier) 
                        && (this.EnableUserTrustedUrls == nativeobj.EnableUserTrustedUrls)) 
                        && global::System.Linq.Enumerable.SequenceEqual(this.UserTrustedUrls, nativeobj.UserTrustedUrls)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers stay reachable until the list comparison has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
