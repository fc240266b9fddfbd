/*
 * Adds marketplace-specific native access and equality on top of the customizable item base class.
 * It declares no constructors of its own, so construction and the holder binding come from that
 * base.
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

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 2719179341)]
    public partial class MarketplaceSettings : NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// Returns the base's native address cast to the ipm.MarketplaceSettings layout, without a
        /// copy.
        /// </summary>
        internal unsafe ipm.MarketplaceSettings* NativePointer()
        {
            return (ipm.MarketplaceSettings*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The as cast lets a subclass through; null or any other type returns false.
            var other = obj as MarketplaceSettings;
            if (other == null)
            {
                return false;
            }

            // base.Equals runs first, so the CustomizableItem part must match before Enabled,
            // Title, Subtitle and TermsOfUseLinkLocation are compared. The first mismatch ends the
            // chain.
            var result = base.Equals(other) && Enabled == other.Enabled && Title == other.Title && Subtitle == other.Subtitle && TermsOfUseLinkLocation == other.TermsOfUseLinkLocation;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
