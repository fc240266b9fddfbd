using System;
using System.Windows.Markup;

namespace NorveVia.UI.Framework.UiKit.Illustrations
{
    /// <summary>
    /// Base of the media assemblies' illustration extensions: one property per illustration group, of
    /// which one is set; the extension yields that illustration.
    /// </summary>
    public abstract class UIKitIllustrationExtensionBase : MarkupExtension
    {
        private Enum _illustration;

        /// <summary>
        /// Keeps <paramref name="value"/> in <paramref name="field"/>; only one illustration may be set.
        /// </summary>
        protected void EnsureCanSet<T>(ref T field, T value)
            where T : struct, Enum
        {
            if (_illustration != null && !_illustration.Equals(field))
            {
                throw new InvalidOperationException(
                    $"{GetType().Name} already has the illustration {_illustration.GetType().Name}.{_illustration}; {typeof(T).Name}.{value} cannot be set too.");
            }

            field = value;
            _illustration = value;
        }

        public override object ProvideValue(IServiceProvider serviceProvider) =>
            _illustration ?? throw new InvalidOperationException($"{GetType().Name} has no illustration set.");
    }
}
