using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Common.Navigation
{
    /// <summary>
    /// Обеспечивает поиск модели представления view и устанавливает его значением в свойство <see cref="ContentControl.Content"/>
    /// при помощи механизма DI, если свойство <see cref="ContentTargetProperty"/> или <see cref="LazyContentTargetProperty"/> или <see cref="PostponedContentTargetProperty"/> установлено.
    /// </summary>
    /// <remarks>
    /// Модель представления view ищется по полному имени типа.
    /// </remarks>
    public static class ContentResolvingBehavior
    {
        /// <summary>
        /// Определяет имя типа отображаемой модели представления в регионе. При ее изменении модель представления ищется в DI-контейнере и она устанавливается в качестве значенияяя свойства <see cref="ContentControl.Content"/>.
        /// </summary>
        public static readonly DependencyProperty ContentTargetProperty = DependencyProperty.RegisterAttached(
            "ContentTarget", typeof(Type), typeof(ContentResolvingBehavior), new FrameworkPropertyMetadata(default(Type), FrameworkPropertyMetadataOptions.AffectsRender, OnContentTargetPropertyChanged));

        /// <summary>
        /// Определяет имя типа отображаемой модели представления в регионе. При ее изменении модель представления ищется в DI-контейнере и она устанавливается в качестве значенияяя свойства <see cref="ContentControl.Content"/>.
        /// Монтирование происходит при первой активации контрола.
        /// </summary>
        public static readonly DependencyProperty LazyContentTargetProperty = DependencyProperty.RegisterAttached(
            "LazyContentTarget", typeof(Type), typeof(ContentResolvingBehavior), new FrameworkPropertyMetadata(default(Type), FrameworkPropertyMetadataOptions.AffectsRender, OnLazyContentTargetPropertyChanged));

        /// <summary>
        /// Определяет имя типа отображаемой модели представления в регионе. При ее изменении модель представления ищется в DI-контейнере и она устанавливается в качестве значенияяя свойства <see cref="ContentControl.Content"/>.
        /// Монтирование происходит после завершения полной загрузки и монтирования контрола.
        /// Необходимо для случаев, когда навигация может быть выполнена раньше полной подготовки контрола.
        /// </summary>
        public static readonly DependencyProperty PostponedContentTargetProperty = DependencyProperty.RegisterAttached(
            "PostponedContentTarget", typeof(Type), typeof(ContentResolvingBehavior), new FrameworkPropertyMetadata(default(Type), FrameworkPropertyMetadataOptions.AffectsRender, OnPostponedContentTargetPropertyChanged));

        /// <summary>
        /// Runs on every change of ContentTarget, so each new type resolves a fresh object from the
        /// container at once and replaces whatever Content held before.
        /// </summary>
        private static void OnContentTargetPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs propertyChangedEventArgs)
        {
            // The property is attached by type, so these guards make attaching it to anything
            // other than a ContentControl fail here rather than at the cast below.
            Guard.ArgumentIsNotNull(dependencyObject, nameof(dependencyObject));
            Guard.ArgumentIsInstanceOfType<ContentControl>(dependencyObject, nameof(dependencyObject));

            // A null or non-Type new value leaves the current Content as it is; clearing the
            // property does not detach the view.
            if (propertyChangedEventArgs.NewValue is Type contentType)
            {
                SetContent((ContentControl)dependencyObject, contentType);
            }
        }

        /// <summary>
        /// Lazy mode defers resolving until the control is visible, so hidden regions never build
        /// their view.
        /// </summary>
        private static void OnLazyContentTargetPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs propertyChangedEventArgs)
        {
            Guard.ArgumentIsNotNull(dependencyObject, nameof(dependencyObject));
            Guard.ArgumentIsInstanceOfType<ContentControl>(dependencyObject, nameof(dependencyObject));

            var dependencyObjectAsContentControl = (ContentControl)dependencyObject;

            // Clearing the property cancels a pending wait for visibility, so a later
            // IsVisibleChanged cannot resolve a type that is no longer set.
            if (propertyChangedEventArgs.NewValue is not Type newType)
            {
                dependencyObjectAsContentControl.IsVisibleChanged -= ContentControlOnIsVisibleChanged;
                return;
            }

            // присоединяем контрол только будучи видимым для юзера
            if (dependencyObjectAsContentControl.IsVisible)
            {
                // Even when already visible, resolving is queued on the dispatcher at Input
                // priority instead of run inline inside the property-change callback.
                Executers.InUiAsync(() => SetContent(dependencyObjectAsContentControl, newType), DispatcherPriority.Input);
            }
            else
            {
                // Adding the same static handler twice would make it run twice per visibility
                // change; the handler unsubscribes itself after the first visible transition.
                dependencyObjectAsContentControl.IsVisibleChanged -= ContentControlOnIsVisibleChanged;
                dependencyObjectAsContentControl.IsVisibleChanged += ContentControlOnIsVisibleChanged;
            }
        }

        /// <summary>
        /// Always deferred through the dispatcher, so a value set before the control is fully
        /// loaded is applied only after the queued work runs.
        /// </summary>
        private static void OnPostponedContentTargetPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs propertyChangedEventArgs)
        {
            Guard.ArgumentIsNotNull(dependencyObject, nameof(dependencyObject));
            Guard.ArgumentIsInstanceOfType<ContentControl>(dependencyObject, nameof(dependencyObject));

            var dependencyObjectAsContentControl = (ContentControl)dependencyObject;

            if (propertyChangedEventArgs.NewValue is not Type newType)
            {
                return;
            }

            Executers.InUiAsync(() => SetContent(dependencyObjectAsContentControl, newType), DispatcherPriority.Input);
        }

        /// <summary>
        /// Becoming hidden is ignored and the subscription stays, so only the first transition to
        /// visible mounts the content.
        /// </summary>
        private static void ContentControlOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // невидимые регионы дёргать не надо
            if (!(bool)dependencyPropertyChangedEventArgs.NewValue) return;

            var contentControl = (ContentControl)sender;
            // Reads the current value rather than the one captured at subscription, so the latest
            // type set while hidden is the one resolved.
            var contentType = (Type)contentControl.GetValue(LazyContentTargetProperty);
            SetContent(contentControl, contentType);

            // отписываемся
            contentControl.IsVisibleChanged -= ContentControlOnIsVisibleChanged;
        }

        /// <summary>
        /// Looks the object up by name, not by type; the name must match the key it was registered
        /// under in the container.
        /// </summary>
        private static void SetContent(ContentControl contentControl, Type contentType)
        {
            // 1) либо обычный тип, тогда просто получаем его имя
            // 2) либо заменяемое вью - в таком случае получаем тип =  IViewReplacer[**переданный тип**]
            string className = contentType.IsDefined(typeof(ReplaceableViewAttribute), false)
                ? GetPasswordProtectedViewName(contentType)
                : contentType.FullName;

            // Typed as object because the result may be a replacer wrapper rather than an instance
            // of contentType.
            var targetObject = ServiceLocator.GetService<object>(className);
            // Fails loudly when nothing is registered under the name, instead of leaving the
            // region empty.
            Guard.IsNotNull(targetObject, "Can't resolve attached type - " + contentType, nameof(targetObject));
            {
                contentControl.Content = targetObject;
            }
        }

        private static string GetPasswordProtectedViewName(Type contentType)
        {
            // Replaceable views are registered under the closed IViewReplacer<T> type, so the name
            // is taken from that generic type and escaped the same way
            // RegionExtensions.GetWrappedViewFullName escapes it.
            Type protectType = typeof(IViewReplacer<>).MakeGenericType(contentType);
            return ClassNameEscapeHelper.GetEscapedName(protectType.FullName!);
        }

        #region Attached Properties

        /// <summary>
        /// Получить имя типа отображаемой модели представления в регионе.
        /// </summary>
        /// <param name="target">
        /// Целевой регион.
        /// </param>
        /// <returns>
        /// Тип модели представления.
        /// </returns>
        [AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
        public static Type GetContentTarget(DependencyObject target)
        {
            Guard.ArgumentIsNotNull(target, nameof(target));

            return (Type)target.GetValue(ContentTargetProperty);
        }

        /// <summary>
        /// Установить имя типа отображаемой модели представления в регионе. При ее изменении модель представления ищется в DI-контейнере и она устанавливается в качестве значенияяя свойства <see cref="ContentControl.Content"/>.
        /// </summary>
        /// <param name="target">
        /// Целевой регион.
        /// </param>
        /// <param name="value">
        /// Тип модели представления.
        /// </param>
        public static void SetContentTarget(DependencyObject target, Type value)
        {
            Guard.ArgumentIsNotNull(target, nameof(target));
            // A null type is rejected here, although the change handlers treat null as "do
            // nothing" when it arrives by other means.
            Guard.ArgumentIsNotNull(value, nameof(value));

            target.SetValue(ContentTargetProperty, value);
        }

        /// <summary>
        /// Получить имя типа отображаемой модели представления в регионе.
        /// </summary>
        /// <param name="target">
        /// Целевой регион.
        /// </param>
        /// <returns>
        /// Тип модели представления.
        /// </returns>
        [AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
        public static Type GetLazyContentTarget(DependencyObject target)
        {
            Guard.ArgumentIsNotNull(target, nameof(target));

            return (Type)target.GetValue(LazyContentTargetProperty);
        }

        /// <summary>
        /// Установить имя типа отображаемой модели представления в регионе. При ее изменении модель представления ищется в DI-контейнере и она устанавливается в качестве значенияяя свойства <see cref="ContentControl.Content"/>.
        /// Монтирование происходит при первой активации контрола.
        /// </summary>
        /// <param name="target">
        /// Целевой регион.
        /// </param>
        /// <param name="value">
        /// Тип модели представления.
        /// </param>
        public static void SetLazyContentTarget(DependencyObject target, Type value)
        {
            Guard.ArgumentIsNotNull(target, nameof(target));
            Guard.ArgumentIsNotNull(value, nameof(value));

            target.SetValue(LazyContentTargetProperty, value);
        }

        /// <summary>
        /// Получить имя типа отображаемой модели представления в регионе.
        /// </summary>
        /// <param name="target">
        /// Целевой регион.
        /// </param>
        /// <returns>
        /// Тип модели представления.
        /// </returns>
        [AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
        public static Type GetPostponedContentTarget(DependencyObject target)
        {
            Guard.ArgumentIsNotNull(target, nameof(target));

            return (Type)target.GetValue(PostponedContentTargetProperty);
        }

        /// <summary>
        /// Установить имя типа отображаемой модели представления в регионе. При ее изменении модель представления ищется в DI-контейнере и она устанавливается в качестве значенияяя свойства <see cref="ContentControl.Content"/>.
        /// Монтирование происходит после завершения полной загрузки и монтирования контрола.
        /// Необходимо для случаев, когда навигация может быть выполнена раньше полной подготовки контрола.
        /// </summary>
        /// <param name="target">
        /// Целевой регион.
        /// </param>
        /// <param name="value">
        /// Тип модели представления.
        /// </param>
        public static void SetPostponedContentTarget(DependencyObject target, Type value)
        {
            Guard.ArgumentIsNotNull(target, nameof(target));
            Guard.ArgumentIsNotNull(value, nameof(value));

            target.SetValue(PostponedContentTargetProperty, value);
        }
        #endregion
    }
}
