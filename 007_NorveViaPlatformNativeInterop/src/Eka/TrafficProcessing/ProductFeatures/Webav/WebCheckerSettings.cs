/*
 * Wraps the native web checker settings struct. Mode is exposed as an unsigned value over a signed
 * 32-bit native field. Equals compares Mode with the four emulation settings.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Initializers;
using NorveVia.Platform.NativeInterop.Eka.Utils.TypeConverters;

// Never edit this file. This file was generated automatically.
#nullable enable
#pragma warning disable CA1031
#pragma warning disable CS1591

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Webav
{
    [NativeStructInfo(Id = 2846695641)]
    public partial class WebCheckerSettings : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the attribute's id; the protected overloads let a
        /// subclass choose its own.
        /// </summary>
        internal WebCheckerSettings(IStructHolder holder) : base(holder, 2846695641)
        {
        }

        internal unsafe WebCheckerSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2846695641)
        {
        }

        protected unsafe WebCheckerSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected WebCheckerSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the wrapped address to the native WebCheckerSettings layout without copying.
        /// </summary>
        internal unsafe traffic_processing.product_features.webav.WebCheckerSettings* ToWebCheckerNativePointer()
        {
            return (traffic_processing.product_features.webav.WebCheckerSettings*)GetNativeValue();
        }

        /// <summary>
        /// The native field is a signed 32-bit int, and the getter and setter cast between int and
        /// uint without changing the bits. In the default unchecked context, a native -1 reads as
        /// 4294967295, and setting 4294967295 stores -1.
        /// </summary>
        public unsafe uint Mode {
            get {
                var result = *(int*)GetNativeValue();
                System.GC.KeepAlive(this);
                return (uint)result;
            }
            set {
                *(int*)GetNativeValue() = (int)value;
                System.GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A subclass passes this cast; null or any other type returns false.
            var other = obj as WebCheckerSettings;
            if (other == null)
            {
                return false;
            }

            // Mode is compared as uint. The emulation fields follow in order, and the first
            // mismatch ends the chain.
            var result = Mode == other.Mode && EmulateMode == other.EmulateMode && EmulateLevel == other.EmulateLevel && EmulateScriptMode == other.EmulateScriptMode && EmulateScriptLevel == other.EmulateScriptLevel;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
