namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    using System;
    using System.Windows;

    /// <summary>
    /// Keeps the product's windows on the virtual desktop the user works on. Where the OS has no
    /// virtual desktops, every window counts as being on the active one.
    /// </summary>
    public interface IVirtualDesktops
    {
        bool IsFeatureAvailable { get; }

        bool IsOnActiveDesktop(IntPtr windowHandle);

        void MoveToActiveDesktop(Window window);

        void SwitchToDesktopOfThisWindow(Window window);
    }
}
