/*
 * Wraps the native web anti-phishing settings struct. UseHeuristicAnalyzer reads and writes a
 * one-byte flag at the struct's address. Equals counts two settings as equal when both
 * UseHeuristicAnalyzer and UseCloudAnalyzer match.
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
    [NativeStructInfo(Id = 2317998440)]
    public partial class AntiPhishingSettings : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use the attribute's id. The protected overloads take an
        /// explicit id for a derived wrapper.
        /// </summary>
        internal AntiPhishingSettings(IStructHolder holder) : base(holder, 2317998440)
        {
        }

        internal unsafe AntiPhishingSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2317998440)
        {
        }

        protected unsafe AntiPhishingSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AntiPhishingSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the wrapped address typed as the native AntiPhishingSettings layout; no data is
        /// copied.
        /// </summary>
        internal unsafe traffic_processing.product_features.webav.AntiPhishingSettings* ToAntiPhishingNativePointer()
        {
            return (traffic_processing.product_features.webav.AntiPhishingSettings*)GetNativeValue();
        }

        public unsafe bool UseHeuristicAnalyzer {
            // Declares a one-byte boolean, matching the single byte accessed through bool*.
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // Reads one byte at the address GetNativeValue returns; KeepAlive below holds the
                // wrapper until the read completes.
                var result = *(bool*)GetNativeValue();
                System.GC.KeepAlive(this);
                return result;
            }
            // The setter writes one byte at the same address the getter reads, so the next get
            // sees the value just set.
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                *(bool*)GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The as cast admits a subclass; null or another type returns false.
            var other = obj as AntiPhishingSettings;
            if (other == null)
            {
                return false;
            }

            // The heuristic flag is compared first. If it differs, && skips UseCloudAnalyzer.
            var result = UseHeuristicAnalyzer == other.UseHeuristicAnalyzer && UseCloudAnalyzer == other.UseCloudAnalyzer;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
