using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings
{
    /// <summary>
    /// Reads the current value of a binding that names its own source (a constant or an object).
    /// A binding that needs an element's data context reads as null.
    /// </summary>
    internal sealed class BindingEvaluator : DependencyObject
    {
        private static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(BindingEvaluator));

        public static object Evaluate(BindingBase binding)
        {
            if (binding == null)
            {
                return null;
            }

            var evaluator = new BindingEvaluator();
            BindingOperations.SetBinding(evaluator, ValueProperty, binding);
            var value = evaluator.GetValue(ValueProperty);
            BindingOperations.ClearBinding(evaluator, ValueProperty);
            return value == DependencyProperty.UnsetValue ? null : value;
        }
    }
}
