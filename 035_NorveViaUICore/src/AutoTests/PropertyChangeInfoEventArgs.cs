using System;

namespace NorveVia.UI.Core.AutoTests
{
    /// <summary>
    /// Аргументы передаются при возникновении события:
    ///  Отслеживаемый объект наследник INotifyPropertyChanged 
    ///  Возникает событии объекта INotifyPropertyChanged.PropertyChanged
    /// </summary>
    public sealed class PropertyChangeInfoEventArgs : EventArgs
    {
        /// <summary>
        /// NewValue is the value read when the event was reported, not the value before the change.
        /// </summary>
        public PropertyChangeInfoEventArgs(string propertyName, object newValue)
        {
            PropertyName = propertyName;
            NewValue = newValue;
        }

        public string PropertyName { get; private set; }

        public object NewValue { get; private set; }        
    }
}
