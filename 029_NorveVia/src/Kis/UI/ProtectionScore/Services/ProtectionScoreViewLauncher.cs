using System;
using NorveVia.Kis.UI.ProtectionScore.View;
using NorveVia.Kis.UI.ProtectionScore.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.ProtectionScore.Services
{
    /// <summary>
    /// Opens the protection score pages in the main window; the configuration page gets the category
    /// its view model is built for.
    /// </summary>
    public sealed class ProtectionScoreViewLauncher : ViewLauncherBase, IProtectionScoreViewLauncher
    {
        public ProtectionScoreViewLauncher(Lazy<WindowLauncher> windowLauncher, Lazy<NavigationInMainWindow> navigationInMainWindow, IUnityContainer container)
            : base(windowLauncher, navigationInMainWindow, container)
        {
        }

        public void ShowProtectionScoreCategories() => ShowInMainWindow<ProtectionScoreCategoriesPage>();

        public void ShowProtectionScoreFulfillment() => ShowInMainWindow<ProtectionScoreFulfillmentPage>();

        public void ShowProtectionScoreCategoryConfiguration(ProblemCategory selectedCategory) =>
            NavigationInMainWindow.ShowInMainWindow<ProtectionScoreCategoryConfigurationPage, ProtectionScoreCategoryConfigurationViewModel, ProblemCategory>(Container, selectedCategory);
    }
}
