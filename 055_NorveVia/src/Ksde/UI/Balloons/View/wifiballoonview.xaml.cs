/*
 * Hosts the Wi-Fi balloon. A null context is rejected before the markup loads, and the context
 * then becomes the data context for its bindings.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;
    using NorveVia.UI.Framework.Guards;

    public partial class WifiBalloonView : UserControl
    {
        public WifiBalloonView(WifiBalloonViewModel context)
        {
            Guard.ArgumentIsNotNull(context, nameof(context));

            InitializeComponent();
            DataContext = context;
        }
    }
}
