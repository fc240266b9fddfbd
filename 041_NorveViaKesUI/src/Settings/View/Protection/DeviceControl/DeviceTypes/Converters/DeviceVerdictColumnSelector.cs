/*
 * Picks a DataTemplate per item by device type: a DeviceTypeViewModel for a Bluetooth device,
 * network printer or local printer gets its own template, every other device type gets
 * DefaultTemplate, and any other item goes to the base DataTemplateSelector. The four templates
 * are independent properties assigned from outside, and one left unset yields null for its rows.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;


namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes.Converters
{
    public class DeviceVerdictColumnSelector : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate
        {
            get;
            set;
        }

        public DataTemplate LocalPrinterTemplate
        {
            get;
            set;
        }

        public DataTemplate NetworkPrinterTemplate
        {
            get;
            set;
        }

        public DataTemplate BluetoothTemplate
        {
            get;
            set;
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is DeviceTypeViewModel deviceTypeViewModel)
            {
                switch (deviceTypeViewModel.Type)
                {
                    case DeviceType.BluetoothDevice:
                        return BluetoothTemplate;
                    case DeviceType.NetworkPrinter:
                        return NetworkPrinterTemplate;
                    case DeviceType.LocalPrinter:
                        return LocalPrinterTemplate;
                    // Any DeviceType without its own case, including a value added to the enum
                    // later, falls back to DefaultTemplate.
                    default:
                        return DefaultTemplate;
                }
            }
            else
            {
                return base.SelectTemplate(item, container);
            }
        }
    }
}
