/*
 * Gives every COM caller the same MainWindowContainer, which is created lazily on the first
 * request and kept in a static field.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Setup.UI.InteropLayer
{
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("950D4B6B-C1BA-4D40-8219-C1F3AD817389")]
    public class MainWindowContainerProvider : IMainWindowContainerProvider
    {
        public IMainWindowContainer GetMainWindowContainer()
        {
            return _mainWindowContainer.Value;
        }

        private static Lazy<IMainWindowContainer> _mainWindowContainer = new Lazy<IMainWindowContainer>(() => new MainWindowContainer());
    }
}
