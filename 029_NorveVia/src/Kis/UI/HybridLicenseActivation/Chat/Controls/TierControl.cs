/*
 * A radio-button tier card that holds only bindable values: a tier name, perk headers and texts, a
 * promotion flag and feature, a single-mode flag, and an HTML source with its link callback.
 * Checked state and selection come from RadioButton. A template or style is left to arrange these
 * values. The one piece of logic is the change callback on HtmlContentSource, which keeps the
 * read-only HasHtmlContent flag in step with whether a source Uri is set.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Controls;

using System;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Services.PromotabilityProviders;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Core.Visuals.Controls.HtmlBlock;

/// <summary>
///     Control for tiers
/// </summary>
public sealed class TierControl : RadioButton
{
    /// <summary>
    /// Registered without metadata, so it starts as false, the default value of bool.
    /// </summary>
    public static readonly DependencyProperty IsPromotableTierProperty =
        DependencyProperty.Register(
            nameof(IsPromotableTier),
            typeof(bool),
            typeof(TierControl)
        );

    /// <summary>
    /// The name and perk properties are typed object rather than string, so a binding can supply a
    /// plain string or any other content. Registered without metadata, they start as null.
    /// </summary>
    public static readonly DependencyProperty TierNameProperty =
        DependencyProperty.Register(
            nameof(TierName),
            typeof(object),
            typeof(TierControl)
        );

    /// <summary>
    /// Unlike the other perk texts, this one starts as an empty string rather than null.
    /// </summary>
    public static readonly DependencyProperty AllPreviousPerksDescriptionProperty =
        DependencyProperty.Register(
            nameof(AllPreviousPerksDescription),
            typeof(object),
            typeof(TierControl),
            new PropertyMetadata(string.Empty)
        );

    public static readonly DependencyProperty FirstPerkHeaderProperty =
        DependencyProperty.Register(
            nameof(FirstPerkHeader),
            typeof(object),
            typeof(TierControl)
        );

    public static readonly DependencyProperty FirstPerkDescriptionProperty =
        DependencyProperty.Register(
            nameof(FirstPerkDescription),
            typeof(object),
            typeof(TierControl)
        );

    public static readonly DependencyProperty SecondPerkHeaderProperty =
        DependencyProperty.Register(
            nameof(SecondPerkHeader),
            typeof(object),
            typeof(TierControl)
        );

    public static readonly DependencyProperty SecondPerkDescriptionProperty =
        DependencyProperty.Register(
            nameof(SecondPerkDescription),
            typeof(object),
            typeof(TierControl)
        );

    public static readonly DependencyProperty ThirdPerkHeaderProperty =
        DependencyProperty.Register(
            nameof(ThirdPerkHeader),
            typeof(object),
            typeof(TierControl)
        );

    public static readonly DependencyProperty ThirdPerkDescriptionProperty =
        DependencyProperty.Register(
            nameof(ThirdPerkDescription),
            typeof(object),
            typeof(TierControl)
        );
        
    public static readonly DependencyProperty PromotableFeatureProperty =
        DependencyProperty.Register(
            nameof(PromotableFeature),
            typeof(PromotableFeature),
            typeof(TierControl)
        );

    /// <summary>
    /// The explicit false here is the same value bool would get with no metadata at all.
    /// </summary>
    public static readonly DependencyProperty IsSingleModeProperty =
        DependencyProperty.Register(
            nameof(IsSingleMode),
            typeof(bool),
            typeof(TierControl),
            new PropertyMetadata(false)
        );

    public bool IsPromotableTier
    {
        get => (bool)GetValue(IsPromotableTierProperty);
        set => SetValue(IsPromotableTierProperty, value);
    }
        
    public object TierName
    {
        get => GetValue(TierNameProperty);
        set =>  SetValue(TierNameProperty, value);
    }

    public object AllPreviousPerksDescription
    {
        get => GetValue(AllPreviousPerksDescriptionProperty);
        set => SetValue(AllPreviousPerksDescriptionProperty, value);
    }

    public object FirstPerkHeader
    {
        get => GetValue(FirstPerkHeaderProperty);
        set => SetValue(FirstPerkHeaderProperty, value);
    }

    public object FirstPerkDescription
    {
        get => GetValue(FirstPerkDescriptionProperty);
        set => SetValue(FirstPerkDescriptionProperty, value);
    }

    public object SecondPerkHeader
    {
        get => GetValue(SecondPerkHeaderProperty);
        set => SetValue(SecondPerkHeaderProperty, value);
    }

    public object SecondPerkDescription
    {
        get => GetValue(SecondPerkDescriptionProperty);
        set => SetValue(SecondPerkDescriptionProperty, value);
    }

    public object ThirdPerkHeader
    {
        get => GetValue(ThirdPerkHeaderProperty);
        set => SetValue(ThirdPerkHeaderProperty, value);
    }

    public object ThirdPerkDescription
    {
        get => GetValue(ThirdPerkDescriptionProperty);
        set => SetValue(ThirdPerkDescriptionProperty, value);
    }
        
    public PromotableFeature PromotableFeature
    {
        get => (PromotableFeature)GetValue(PromotableFeatureProperty);
        set => SetValue(PromotableFeatureProperty, value);
    }
        
    public bool IsSingleMode
    {
        get => (bool) GetValue(IsSingleModeProperty);
        set => SetValue(IsSingleModeProperty, value);
    }

    /// <summary>
    /// This single-argument PropertyMetadata receives a change callback, not a default value, so
    /// the default Uri is null. HasHtmlContent starts as false to match.
    /// </summary>
    public static readonly DependencyProperty HtmlContentSourceProperty =
        DependencyProperty.Register(
            nameof(HtmlContentSource),
            typeof(Uri),
            typeof(TierControl),
            new PropertyMetadata(HtmlContentSourceChanged));

    /// <summary>
    /// This class only stores the callback and never calls it itself.
    /// </summary>
    public static readonly DependencyProperty HyperlinkNavigationProperty =
        DependencyProperty.Register(
            nameof(HyperlinkNavigation),
            typeof(IHtmlBlockNavigationCallback),
            typeof(TierControl));
        
    public Uri HtmlContentSource
    {
        get => (Uri)GetValue(HtmlContentSourceProperty);
        set => SetValue(HtmlContentSourceProperty, value);
    }

    
    /// <summary>
    /// WPF calls this only when the stored value really changes, so setting the same Uri twice runs
    /// it once. For example, setting a Uri makes HasHtmlContent true, and later setting null makes
    /// it false again. The pattern match casts the sender to TierControl before writing to it.
    /// </summary>
    private static void HtmlContentSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is TierControl ctrl) 
            ctrl.HasHtmlContent = e.NewValue != null;
    }
    
    public IHtmlBlockNavigationCallback HyperlinkNavigation
    {
        get => (IHtmlBlockNavigationCallback)GetValue(HyperlinkNavigationProperty);
        set => SetValue(HyperlinkNavigationProperty, value);
    }

    /// <summary>
    /// A read-only registration: only code holding this private key can write the value. Outside
    /// code and bindings can read HasHtmlContent but cannot set it.
    /// </summary>
    private static readonly DependencyPropertyKey _hasHtmlContentPropertyKey =
        DependencyProperty.RegisterReadOnly(nameof(HasHtmlContent), typeof(bool), typeof(TierControl), new PropertyMetadata(defaultValue:false));

    /// <summary>
    /// The public identifier that bindings and triggers use to read the flag. It cannot be used to
    /// write it.
    /// </summary>
    public static readonly DependencyProperty HasHtmlContentProperty = _hasHtmlContentPropertyKey.DependencyProperty;
        
    public bool HasHtmlContent
    {
        get => (bool)GetValue(HasHtmlContentProperty);
        // The write must go through the key, because calling SetValue with a read-only
        // DependencyProperty identifier throws in WPF.
        private set => SetValue(_hasHtmlContentPropertyKey, value);
    }
}
