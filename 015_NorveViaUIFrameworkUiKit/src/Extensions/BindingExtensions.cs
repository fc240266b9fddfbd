using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.Extensions
{
    public static class BindingExtensions
    {
        /// <summary>
        /// A new, unsealed binding with the same settings (and copies of the inner bindings of a
        /// multi or priority binding), so it can be set on another property.
        /// </summary>
        public static BindingBase Clone(this BindingBase binding)
        {
            BindingBase clone;
            switch (binding)
            {
                case Binding b:
                    var nb = new Binding
                    {
                        Path = b.Path, XPath = b.XPath, Mode = b.Mode, UpdateSourceTrigger = b.UpdateSourceTrigger,
                        Converter = b.Converter, ConverterParameter = b.ConverterParameter, ConverterCulture = b.ConverterCulture,
                        NotifyOnSourceUpdated = b.NotifyOnSourceUpdated, NotifyOnTargetUpdated = b.NotifyOnTargetUpdated,
                        NotifyOnValidationError = b.NotifyOnValidationError, ValidatesOnDataErrors = b.ValidatesOnDataErrors,
                        ValidatesOnExceptions = b.ValidatesOnExceptions, ValidatesOnNotifyDataErrors = b.ValidatesOnNotifyDataErrors,
                        BindsDirectlyToSource = b.BindsDirectlyToSource, IsAsync = b.IsAsync, AsyncState = b.AsyncState,
                        UpdateSourceExceptionFilter = b.UpdateSourceExceptionFilter,
                    };
                    // Source, RelativeSource and ElementName exclude one another: copy only the one set.
                    if (b.Source != null) nb.Source = b.Source;
                    else if (b.RelativeSource != null) nb.RelativeSource = b.RelativeSource;
                    else if (b.ElementName != null) nb.ElementName = b.ElementName;
                    foreach (var rule in b.ValidationRules) nb.ValidationRules.Add(rule);
                    clone = nb;
                    break;
                case MultiBinding mb:
                    var nmb = new MultiBinding
                    {
                        Mode = mb.Mode, UpdateSourceTrigger = mb.UpdateSourceTrigger, Converter = mb.Converter,
                        ConverterParameter = mb.ConverterParameter, ConverterCulture = mb.ConverterCulture,
                        NotifyOnSourceUpdated = mb.NotifyOnSourceUpdated, NotifyOnTargetUpdated = mb.NotifyOnTargetUpdated,
                        NotifyOnValidationError = mb.NotifyOnValidationError, ValidatesOnDataErrors = mb.ValidatesOnDataErrors,
                        ValidatesOnExceptions = mb.ValidatesOnExceptions, ValidatesOnNotifyDataErrors = mb.ValidatesOnNotifyDataErrors,
                        UpdateSourceExceptionFilter = mb.UpdateSourceExceptionFilter,
                    };
                    foreach (var inner in mb.Bindings) nmb.Bindings.Add(inner.Clone());
                    foreach (var rule in mb.ValidationRules) nmb.ValidationRules.Add(rule);
                    clone = nmb;
                    break;
                case PriorityBinding pb:
                    var npb = new PriorityBinding();
                    foreach (var inner in pb.Bindings) npb.Bindings.Add(inner.Clone());
                    clone = npb;
                    break;
                default:
                    return binding;
            }

            clone.FallbackValue = binding.FallbackValue;
            clone.TargetNullValue = binding.TargetNullValue;
            clone.StringFormat = binding.StringFormat;
            clone.BindingGroupName = binding.BindingGroupName;
            clone.Delay = binding.Delay;
            return clone;
        }
    }
}
