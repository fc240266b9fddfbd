using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.Kis.UI.DirectoryObjectPicker.Interactivity
{
    public class SelectDirectoryObjectAction : TriggerAction<FrameworkElement>
    {
        public static readonly DependencyProperty MultiselectProperty = DependencyProperty.Register("Multiselect", typeof(bool), typeof(SelectDirectoryObjectAction), new PropertyMetadata(true));
        public static readonly DependencyProperty ComputerSelectProperty = DependencyProperty.Register("ComputerSelect", typeof(bool), typeof(SelectDirectoryObjectAction), new PropertyMetadata(false));

        /// <summary> Получает или задает значение, указывающее, разрешен ли множественный выбор. Используется зависимое свойство </summary>
        /// <value>
        /// Значение <see langword="true" />, если разрешен множественный выбор, в противном случае <see langword="false" />.Значением по умолчанию является <see langword="true" />.
        /// </value>
        public bool Multiselect
        {
            get => (bool)GetValue(MultiselectProperty);
            set => SetValue(MultiselectProperty, value);
        }

        /// <summary> Получает или задает значение, указывающее, является ли КЦ объектом выбора. Используется зависимое свойство </summary>
        /// <value>
        /// Значение <see langword="true" />, если в качестве объекта выбора разрешен выбор КЦ, в противном случае <see langword="false" />.Значением по умолчанию является <see langword="false" />.
        /// </value>
        public bool ComputerSelect
        {
            get => (bool)GetValue(ComputerSelectProperty);
            set => SetValue(ComputerSelectProperty, value);
        }

        /// <inheritdoc />
        protected override void Invoke(object parameter)
        {
            // Any parameter other than an interaction request is ignored.
            var args = parameter as InteractionRequestedEventArgs;
            if (args == null)
            {
                return;
            }

            var request = args.InteractionObject as DirectoryObject;
            // The interaction object must be a DirectoryObject; the code after this point does not
            // check for null.
            Guard.Assert(request != null, "args.Context is DirectoryObject");

            var dialog = ServiceLocator.GetService<IDirectoryObjectPicker>();

            // Multiselect defaults to true and ComputerSelect to false, matching the registered
            // metadata.
            if (dialog.SelectObjects(new DirectoryObjectPickerSettings { EnableMultiSelect = Multiselect, IsComputerSelect = ComputerSelect }, out var objects))
            {
                // Selection and confirmation are set only on success; a cancelled dialog leaves
                // the previous SelectedObjects and IsConfirmed values.
                request.SelectedObjects = objects.ToArray();
                request.IsConfirmed = true;
            }
            // Handle is called whether or not the user confirmed, so the requester is always
            // released.
            request.Handle();
        }
    }
}
