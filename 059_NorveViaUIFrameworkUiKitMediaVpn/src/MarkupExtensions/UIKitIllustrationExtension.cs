/*
 * Lets markup pick an illustration from one of four categories, Common, Flags, License or Promo,
 * each held in its own field. Every setter passes its field by reference to the inherited
 * EnsureCanSet, so that base method decides whether a value gets stored.
 */
using System;
using NorveVia.UI.Framework.UiKit.Media.Vpn.Illustrations;

namespace NorveVia.UI.Framework.UiKit.Media.Vpn.MarkupExtensions;

#pragma warning disable 0419
#pragma warning disable 1591

/// <inheritdoc/>
public sealed class UIKitIllustrationExtension : NorveVia.UI.Framework.UiKit.Illustrations.UIKitIllustrationExtensionBase
{
    UIKitIllustration_Common _common;
    /// <inheritdoc />
    public UIKitIllustration_Common Common
    {
        get => _common;
        // The getter reads the field directly, so any checking happens only when a value is set.
        set => EnsureCanSet(ref _common, value);
    }
    UIKitIllustration_Flags _flags;
    /// <inheritdoc />
    public UIKitIllustration_Flags Flags
    {
        get => _flags;
        set => EnsureCanSet(ref _flags, value);
    }
    UIKitIllustration_License _license;
    /// <inheritdoc />
    public UIKitIllustration_License License
    {
        get => _license;
        set => EnsureCanSet(ref _license, value);
    }
    UIKitIllustration_Promo _promo;
    /// <inheritdoc />
    public UIKitIllustration_Promo Promo
    {
        get => _promo;
        set => EnsureCanSet(ref _promo, value);
    }
}
