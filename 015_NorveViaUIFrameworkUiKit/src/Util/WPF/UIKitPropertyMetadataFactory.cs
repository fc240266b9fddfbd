using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Util.WPF
{
    /// <summary>
    /// Metadata of the UiKit's attached properties.
    /// </summary>
    public static class UIKitPropertyMetadataFactory
    {
        /// <summary>
        /// Metadata of an attached property meant for elements of <paramref name="targetType"/>: the property type's
        /// default value, and <paramref name="changedCallback"/>, which runs only for such elements; set on another
        /// element, the property throws.
        /// </summary>
        public static PropertyMetadata CreatePropsMetadata(Type targetType, string propertyName, PropertyChangedCallback changedCallback) =>
            new PropertyMetadata((d, e) =>
            {
                if (!targetType.IsInstanceOfType(d))
                {
                    throw new InvalidOperationException($"{propertyName} is meant for {targetType.Name}, not for {d.GetType().Name}.");
                }

                changedCallback?.Invoke(d, e);
            });
    }
}
