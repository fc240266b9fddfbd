/*
 * A bindable detail row whose kind and order are fixed at creation and whose Value is set through
 * SetProperty.
 */
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.WiFiAnalyzer.ViewModel;

namespace NorveVia.Kis.UI.WiFiAnalyzer.ViewModel
{
    public sealed class AccessPointItemViewModel : BaseViewModel
    {
        private object _value;

        public AccessPointItemType Type { get; init; }

        public object Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public int OrderNumber { get; init; }
    }
}
