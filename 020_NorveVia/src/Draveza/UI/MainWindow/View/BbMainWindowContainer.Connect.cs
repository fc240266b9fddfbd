using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.MainWindow.Footer;
using NorveVia.Kis.UI.MainWindow.UserControls.PanelControls;
using NorveVia.UI.Core.Visuals.Controls.WindowFrame;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.MainWindow.View
{
    /// <summary>
    /// The markup-connection half of BbMainWindowContainer, which its file implements the interface for and
    /// does not hold: the markup's named elements go to the fields of the same name (an element's x:Name is
    /// its Name), and its command binding to the back-navigation handlers. The markup itself is not here,
    /// so the element's name, not the markup's connection number, says which field it fills.
    /// </summary>
    public sealed partial class BbMainWindowContainer
    {
        void IComponentConnector.Connect(int connectionId, object target)
        {
            if (target is CommandBinding commandBinding)
            {
                commandBinding.CanExecute += CanNavigateToBack;
                commandBinding.Executed += NavigateToBack;
                return;
            }

            switch ((target as FrameworkElement)?.Name)
            {
                case nameof(MainWindow): MainWindow = (BbMainWindowContainer)target; break;
                case nameof(WindowFrameHeader): WindowFrameHeader = (WindowFrameHeader)target; break;
                case nameof(TitleContainer): TitleContainer = (Grid)target; break;
                case nameof(SearchBox): SearchBox = (Search)target; break;
                case nameof(KartHelpMenuButton): KartHelpMenuButton = (WindowFrameMenuButton)target; break;
                case nameof(MenuContainer): MenuContainer = (Grid)target; break;
                case nameof(MenuPanel): MenuPanel = (MenuPanel)target; break;
                case nameof(Header): Header = (HeaderPanel)target; break;
                case nameof(PlaceHolder): PlaceHolder = (ContentControl)target; break;
                case nameof(FooterButtons): FooterButtons = (FooterButtons)target; break;
                case nameof(HiddenPreloadedViews): HiddenPreloadedViews = (Grid)target; break;
            }
        }
    }
}
