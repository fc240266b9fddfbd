/*
 * WPF window whose code-behind does nothing beyond building the controls declared in its XAML
 * markup.
 */
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Agreements.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Common.Cmn;
using NorveVia.Kis.UI.Agreements.Ksn.View;
using NorveVia.Kis.UI.Base;
using NorveVia.Kis.UI.Common.Strings;
using CommonStrings = NorveVia.Kis.UI.Common.Strings.LocalizationStrings;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksn;
using NorveVia.Kis.UI.Domain;
using NorveVia.Kes.UI.Agreements.Ksn.Service;
using System.Windows;
using NorveVia.Kis.UI.Services.Ksn;

namespace NorveVia.Kes.UI.Agreements.Ksn.View
{
    public partial class KesKsnAgreementsPage : Window
    {
        public KesKsnAgreementsPage()
        {
            // Generated from the XAML, this call creates and wires the declared elements, so any
            // code that touches them must run after it.
            InitializeComponent();
        }
    }
}
