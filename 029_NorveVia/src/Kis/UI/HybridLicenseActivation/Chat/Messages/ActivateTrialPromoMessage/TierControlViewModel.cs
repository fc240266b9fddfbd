/*
 * Models one trial-offer tier in a chat promo message: its tier, promoted feature, optional custom
 * HTML content, default-offer flag and selection state. The constructor reads the tier settings
 * and accepts a content URI only when it resolves to an existing local file; otherwise it traces a
 * warning and HtmlContentSource stays null. Selecting the tier raises TierSelectedEvent, and links
 * clicked in the HTML block go to the injected URL navigation.
 */
using System;
using System.IO;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.PromotabilityProviders;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Core.Visuals.Controls.HtmlBlock;


namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.ActivateTrialPromoMessage
{
    public sealed class TierControlViewModel : BaseViewModel, IHtmlBlockNavigationCallback
    {
        public TierControlViewModel(KnownTiers tier, PromotableFeature promotableFeature, FrwTrialOfferTierSettings tierSettings, OpenUrlNavigation openUrlNavigation) : base("Chat")
        {
            _openUrlNavigation = Guard.EnsureArgumentIsNotNull(openUrlNavigation);

            Tier = tier;
            PromotableFeature = promotableFeature;

            if (tierSettings != null)
            {
                var contentUri = tierSettings.ContentUri;
                if (!string.IsNullOrEmpty(contentUri))
                {
                    // new Uri throws on a string that is not an absolute URI, so a relative path
                    // here fails construction instead of falling back.
                    var uri = new Uri(contentUri);
                    if (File.Exists(uri.LocalPath))
                    {
                        HtmlContentSource = uri;
                        IsCustomTier = true;
                    }
                    else
                    {
                        Tracer.TraceWarning($"File [{contentUri}] does not exist. Use default content for tier [{tier}]");
                    }
                }
                // Read even when the content file is missing; with null settings it stays false.
                IsDefaultOffer = tierSettings.IsDefaultOffer;
            }
        }

        public bool IsDefaultOffer { get; }

        public bool IsCustomTier { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Skipping unchanged values stops repeated PropertyChanged notifications and a
                // second TierSelectedEvent.
                if (_isSelected.Equals(value))
                {
                    return;
                }

                _isSelected = value;

                RaisePropertyChanged(nameof(IsSelected));
                // Deselection only raises PropertyChanged; subscribers hear only about the tier
                // that became selected.
                if (_isSelected)
                {
                    TierSelectedEvent?.Invoke(this, new SelectedTierEventArgs(Tier));
                }
            }
        }

        public KnownTiers Tier { get; }

        public PromotableFeature PromotableFeature { get; }

        public Uri HtmlContentSource { get; }

        void IHtmlBlockNavigationCallback.Navigate(Uri uri, string target)
        {
            _openUrlNavigation.Navigate(uri, target);
        }

        public TierSelectedEventHandler TierSelectedEvent;
        private bool _isSelected;
        private readonly OpenUrlNavigation _openUrlNavigation;
    }

    /// <summary>
    /// Carries the tier that was just selected to TierSelectedEvent subscribers.
    /// </summary>
    public sealed class SelectedTierEventArgs : EventArgs
    {
        public SelectedTierEventArgs(KnownTiers selectedTier)
        {
            SelectedTier = selectedTier;
        }
        public KnownTiers SelectedTier { get; }
    }
}
