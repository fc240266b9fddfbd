/*
 * Wraps the showing of a form: before the show it turns a thread-driver visibility setting on, and
 * after it turns that setting off, through a controller taken from the Unity container.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Services;
using System;
using NorveVia.UI.Core.Services;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    public class WinFormLauncherLogic : IWinFormLauncherLogic
    {
        private readonly Lazy<IThreadDriverVisibilityController> _uiThreadDriverVisibiltyController; 

        public WinFormLauncherLogic(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, null, nameof(container)); 
            // The controller is resolved only on the first BeforeShow or AfterShow call and then
            // reused, so the container must still be able to resolve it by then.
            _uiThreadDriverVisibiltyController = new Lazy<IThreadDriverVisibilityController>(() =>
            {
                return container.Resolve<IThreadDriverVisibilityController>();
            });
        }
        public void BeforeShow()
        {
            _uiThreadDriverVisibiltyController.Value.SetThreadVisibilty();
        }

        public void AfterShow()
        {
            _uiThreadDriverVisibiltyController.Value.RemoveThreadVisibility();
        }
    }
}
