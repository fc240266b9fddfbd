/*
 * Picks a DataTemplate per item: a DeviceTypeViewModel whose Type is NetworkPrinter, LocalPrinter
 * or BluetoothDevice gets EditableTemplate, any other device type gets DefaultTemplate, and items
 * of other kinds go to the base DataTemplateSelector. Both templates are plain properties assigned
 * from outside this class.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;


namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes.Converters
{
    public class DeviceNameColumnSelector : DataTemplateSelector
    {
        public DataTemplate EditableTemplate
        {
            get;
            set;
        }

        public DataTemplate DefaultTemplate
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
                    case DeviceType.NetworkPrinter:
                    case DeviceType.LocalPrinter:
                    case DeviceType.BluetoothDevice:
                        return EditableTemplate;
                    // Every other DeviceType value lands here, so a new enum member shows the
                    // default template until it is given its own case.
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
