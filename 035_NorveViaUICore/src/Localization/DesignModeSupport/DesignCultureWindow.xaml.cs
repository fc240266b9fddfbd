/*
 * Lets the user pick a specific culture from a dropdown sorted by display name. The OK button only
 * closes the window. Callers preset or read the choice through SelectedCulture, which maps
 * straight onto the combo box's selected item.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Localization.DesignModeSupport
{
    /// <summary>
    ///     Interaction logic for DesignCultureWindow.xaml
    /// </summary>
    public partial class DesignCultureWindow : Window
    {
        private class CultureInfoComparer : Comparer<CultureInfo>
        {
            public override int Compare(CultureInfo? x, CultureInfo? y)
            {
                Guard.ArgumentIsNotNull(x);
                Guard.ArgumentIsNotNull(y);
                // Ordinal comparison sorts by UTF-16 code unit rather than by culture rules, so a
                // name starting with 'É' sorts after one starting with 'Z'.
                return string.Compare(x!.DisplayName, y!.DisplayName, StringComparison.Ordinal);
            }
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DesignCultureWindow"/> class.
        /// </summary>
        public DesignCultureWindow()
        {
            InitializeComponent();
            _okButton.Click += (sender, args) => Close();

            // SpecificCultures lists region-bound cultures such as "en-US" and leaves out neutral
            // ones such as "en".
            List<CultureInfo> sortedCultures = new List<CultureInfo>(CultureInfo.GetCultures(CultureTypes.SpecificCultures));
            sortedCultures.Sort(new CultureInfoComparer());

            _cultureCombo.ItemsSource = sortedCultures;
        }

        /// <summary>
        ///     选择的文化信息
        /// </summary>
        public CultureInfo? SelectedCulture
        {
            // Yields null when nothing is selected.
            get => _cultureCombo.SelectedItem as CultureInfo;
            set => _cultureCombo.SelectedItem = value;
        }
    }
}
