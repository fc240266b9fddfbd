using JetBrains.Annotations;
using NorveVia.Kis.UI.Alerts.ViewModel.Hips;
using NorveVia.Kis.UI.ViewModel.ViewModels.Alerts;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Alerts.View.Hips
{
    /// <summary>
    /// Interaction logic for HipsAiAlertView.xaml
    /// </summary>
    public partial class HipsAiAlertView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HipsAiAlertView"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <exception cref="System.ArgumentNullException">context</exception>
        public HipsAiAlertView([NotNull] HipsAiAlertViewModel context)
        {
            // Rejects a null view model before any controls are built, so the view never exists
            // without a data context.
            Guard.ArgumentIsNotNull(context);

            InitializeComponent();

            // The view model is assigned only after InitializeComponent so bindings declared in
            // the XAML resolve against it once the visual tree exists.
            DataContext = context;
        }
    }
}
