/*
 * Code-behind for the device block window, which binds close behavior to the view model's
 * IsUnlocked. When the config restricts interaction, it enables behaviors that block system
 * commands and restricted keys. It also binds close cancelling to the inverse of IsUnlocked, so
 * closing is cancelled while the device is locked. In every case the close flag is bound to
 * IsUnlocked. Pressing Enter in the code input runs the view model's Unlock command if it can
 * execute. The window asks to stay on the active virtual desktop.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using NorveVia.Kis.UI.AntiTheft.Services;
using NorveVia.Kis.UI.AntiTheft.ViewModel;
using NorveVia.UI.Core.Visuals.AttachedBehaviors;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BooleanConverters;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.AntiTheft.View
{
    public sealed partial class DeviceBlockWindow : Window, IWindowBehaviorOnVirtualDesktop
    {
        public DeviceBlockWindow(IDeviceBlockWindowConfig config)
        {
            Guard.ArgumentIsNotNull(config);

            InitializeComponent();

            if (config.RestrictInteraction)
            {
                Behavior<Window, BlockSysCommandBehavior>.SetIsEnabled(this, true);
                Behavior<Window, RestrictedKeyboardBehavior>.SetIsEnabled(this, true);

                // The inverted binding makes CancelClosing true exactly while IsUnlocked is false.
                SetBinding(WindowCloseBehavior.CancelClosingProperty,
                    new Binding(nameof(DeviceBlockWindowViewModel.IsUnlocked))
                    {
                        Converter = new BooleanToInvertedValueConverter()
                    });
            }

            SetBinding(WindowCloseBehavior.CloseFlagProperty,
                new Binding(nameof(DeviceBlockWindowViewModel.IsUnlocked)));
        }

        bool IWindowBehaviorOnVirtualDesktop.KeepOnActiveDesktop => true;

        private void OnCodeInputKeyDown(object sender, KeyEventArgs e)
        {
            var vm = DataContext as DeviceBlockWindowViewModel;
            // DataContext may be null or another type, so the cast is checked. CanExecute is false
            // during an input block, so Enter does nothing then.
            if (vm != null && e.Key == Key.Enter && vm.Unlock.CanExecute(null))
            {
                vm.Unlock.Execute(null);
            }
        }
    }
}
