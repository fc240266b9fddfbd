/*
 * Event data for a WPF routed event, carrying two integers that only the constructor sets because
 * both setters are private.
 */
using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls
{
    public sealed class NumberInputValueChangedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// The routed event is passed on to the base class, which records it as the event these
        /// arguments belong to.
        /// </summary>
        public NumberInputValueChangedEventArgs(RoutedEvent routedEvent, int value, int valueRaw) : base(routedEvent)
        {
            Value = value;
            ValueRaw = valueRaw;
        }
        public int Value { private set; get; }
        public int ValueRaw { private set; get; }
    }
}
