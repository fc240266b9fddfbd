/*
 * On its first load in the process, this control finds the window's menu button named
 * "KartHelpMenuButton" and attaches an overlay cut keyed to OnboardingClipTarget.Help, whose popup
 * holds a new OnboardingAdvice that allows no interaction. It then asks the window's
 * InteractivityOverlay, if there is one, to rebuild its cuts.
 */
using NorveVia.Kart.UI.MainWindow.Onboarding;
using NorveVia.UI.Core.Visuals.Controls.WindowFrame;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;
using System.Windows.Controls;

namespace NorveVia.Kart.UI.MainWindow.View
{
    public partial class OnboardingAdvice : UserControl
    {
        /// <summary>
        /// Static, so the setup runs once for all instances. Later loads, including those of
        /// instances placed in the popup, skip it.
        /// </summary>
        private static bool _needInitializeHelpButton = true;
        
        public OnboardingAdvice()
        {
            InitializeComponent();
            this.WhenLoaded(() =>
            {
                if (_needInitializeHelpButton)
                {
                    var helpButton = this.GetWindow().FindVisualChild<WindowFrameMenuButton>(b => b.Name.Equals("KartHelpMenuButton"));
                    helpButton.SetValue(InteractivityOverlay.OverlayCutsProperty,
                        new InteractivityOverlayCutCollection()
                        {
                            { OnboardingClipTarget.Help,
                              new InteractivityOverlayCut
                              {
                                  PopupContent = new OnboardingAdvice(),
                                  PopupPosition = PopupPosition.LeftPreferred,
                                  AllowsInteraction = false,
                              }
                            }
                        });
                    // The cut is set as a property value, so the overlay is asked to re-read its
                    // cuts. If the window has no overlay, the call is skipped.
                    this.GetWindow().FindVisualChild<InteractivityOverlay>()?.InvalidateOverlayCuts();
                    _needInitializeHelpButton = false;
                }
            });
        }
    }
}
