using System.Windows;

namespace NorveVia.Ksde.UI.NetPromoterScore.View
{
    /// <summary>
    /// The window of the user survey (Net Promoter Score) that the IPM notification asks for; the view launcher
    /// shows it with the survey's window display settings and hands its view model the survey parameters.
    /// </summary>
    public partial class NetPromoterScoreWindow : Window
    {
        public NetPromoterScoreWindow()
        {
            InitializeComponent();
        }
    }
}
