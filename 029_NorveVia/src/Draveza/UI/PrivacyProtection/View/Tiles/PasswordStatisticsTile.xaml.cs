/*
 * Sizes the tile through TileSpanConverter: a span of 2 when the view model reports it can get
 * statistics, otherwise 1. This is recomputed on every Updated event from the view model.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.common.Converters;
using NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.PrivacyProtection.View.Tiles
{
    /// <summary>
    /// Interaction logic for PasswordStatisticsTile.xaml
    /// </summary>
    public partial class PasswordStatisticsTile : UserControl
    {
        public PasswordStatisticsTile()
        {
            InitializeComponent();
            // Deferred until Loaded because ViewModel casts DataContext. The direct call applies
            // the current state, and the subscription covers later changes.
            this.WhenLoaded(() =>
            {
                ViewModel.Updated += UpdateTileSpan;
                UpdateTileSpan();
            });
        }

        /// <summary>
        /// A DataContext of another type throws InvalidCastException here.
        /// </summary>
        protected PrivacyProtectionPasswordStatisticsTileViewModel ViewModel => (PrivacyProtectionPasswordStatisticsTileViewModel) DataContext;

        private void UpdateTileSpan()
        {
            var tileSpan = ViewModel.CanGetStatistics ? 2 : 1;
            TileSpanConverter.SetStaticSpan(this, tileSpan);
        }
    }
}
