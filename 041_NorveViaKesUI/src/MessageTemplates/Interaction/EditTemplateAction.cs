/*
 * An abstract base, declared in XAML, that describes one message template for editing. As a
 * FrameworkElement it exposes Template, Description, DefaultTemplate, IsReadonly and
 * NavigationParameters as dependency properties, so markup can set or bind them, and Template
 * binds two-way by default. Variables is the content property, so entries written inside the
 * element in XAML go into its collection. Through IMessageTemplate, those entries are exposed as
 * TemplateVariable pairs. Each subclass fixes TemplateKind in its constructor. Recipient and
 * Subject are plain virtual properties here, and a subclass that needs binding overrides them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.Kes.UI.MessageTemplates.Services;
using NorveVia.Kis.UI.Settings.Messages;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.Kes.UI.MessageTemplates.Interaction
{
    /// <summary>
    /// Действие MessageTemplates/EditMessageTemplate vb.Interaction
    /// </summary>
    [System.Windows.Markup.ContentProperty(nameof(Variables))]
    public abstract class EditTemplateAction : FrameworkElement, IMessageTemplate
    {
        /// <summary>
        /// Created on first read by Variables and never created earlier.
        /// </summary>
        private TemplateVariablesCollection _variables;

        public static readonly DependencyProperty TemplateProperty =
            DependencyProperty.Register("Template", typeof(string), typeof(EditTemplateAction),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register("Description", typeof(string), typeof(EditTemplateAction));

        public static readonly DependencyProperty DefaultTemplateProperty =
            DependencyProperty.Register("DefaultTemplate", typeof(string), typeof(EditTemplateAction));

        public static readonly DependencyProperty IsReadonlyProperty =
            DependencyProperty.Register("IsReadonly", typeof(bool), typeof(EditTemplateAction),
                new PropertyMetadata(false));

        /// <summary>
        /// Holds a factory delegate rather than a dictionary, so the parameters are built only when
        /// someone calls it.
        /// </summary>
        public static readonly DependencyProperty NavigationParametersProperty =
            DependencyProperty.Register("NavigationParameters", typeof(Func<Dictionary<string, object>>),
                typeof(EditTemplateAction));

        protected EditTemplateAction(MessageTemplateKind templateKind)
        {
            TemplateKind = templateKind;
        }

        public string Template
        {
            get => (string)GetValue(TemplateProperty);
            set => SetValue(TemplateProperty, value);
        }

        public string Description
        {
            get => (string)GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }

        public string DefaultTemplate
        {
            get => (string)GetValue(DefaultTemplateProperty);
            set => SetValue(DefaultTemplateProperty, value);
        }

        public bool IsReadonly
        {
            get => (bool)GetValue(IsReadonlyProperty);
            set => SetValue(IsReadonlyProperty, value);
        }

        public Func<Dictionary<string, object>> NavigationParameters
        {
            get => (Func<Dictionary<string, object>>)GetValue(NavigationParametersProperty);
            set => SetValue(NavigationParametersProperty, value);
        }

        public MessageTemplateKind TemplateKind { get; }

        public TemplateVariablesCollection Variables
        {
            // Creating the collection lazily lets XAML add content without declaring a collection.
            // If a caller assigns null, a fresh empty collection is made on the next read.
            get => _variables ?? (_variables = new TemplateVariablesCollection());
            set => _variables = value;
        }

        /// <summary>
        /// The projection runs again on each enumeration, so entries added later still show up.
        /// </summary>
        IEnumerable<TemplateVariable> IMessageTemplate.AvailableVariables =>
            Variables.Select(v => new TemplateVariable(v.Variable, v.Description));

        public virtual string Recipient { get; set; }

        public virtual string Subject { get; set; }

        /// <summary>Получить сервис для открытия интерфейса редактирования шаблонов сообщений</summary>
        private IMessageTemplatesViewLauncher GetMessageTemplatesViewLauncher()
        {
            // Resolves the launcher from the service locator on each call and keeps no cached
            // copy.
            return ServiceLocator.GetService<IMessageTemplatesViewLauncher>();
        }
    }
}
