/*
 * A templated wizard control that exposes its button captions, commands, current page and view
 * model as dependency properties for its template and host to bind. The static constructor
 * registers every property and points the default style key at Wizard, so its look comes from a
 * style keyed by that type. When a template is applied, Click on PART_CancelButton and
 * PART_FinishButton is hooked, so either button closes the window holding the wizard and marks the
 * click handled. The control keeps no page or step state of its own; page changes come only from
 * what is bound to its properties.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
namespace NorveVia.UI.Core.Visuals.Controls.Wizard
{
    /// <summary>
    /// </summary>
    public class Wizard : Control
    {
        #region Constants

                /// <summary>
                /// These readonly fields are assigned in the static constructor, which runs before
                /// any Wizard exists, so none is null when a wrapper property is used; eleven are
                /// typed object and IsNextAndPrevVisibileProperty is bool.
                /// </summary>
                public static readonly DependencyProperty CancelButtonContentProperty;
                public static readonly DependencyProperty CancelButtonCommandProperty;
                public static readonly DependencyProperty BackButtonContentProperty;
                public static readonly DependencyProperty NextButtonContentProperty;
                public static readonly DependencyProperty FinishButtonContentProperty;
                public static readonly DependencyProperty FinishButtonCommandProperty;
                public static readonly DependencyProperty CurrentPageContentProperty;
                public static readonly DependencyProperty NextButtonCommandProperty;
                public static readonly DependencyProperty BackButtonCommandProperty;
                public static readonly DependencyProperty HelpButtonCommandProperty;
                public static readonly DependencyProperty CurrentViewModelProperty;
                public static readonly DependencyProperty IsNextAndPrevVisibileProperty;

        #endregion Constants

        #region Properties, Indexers

                /// <summary>
                /// Each wrapper only calls GetValue or SetValue. XAML bindings and styles write the
                /// dependency property directly, so logic placed in these accessors would be
                /// skipped. With no default given at registration, the object-typed properties
                /// start as null.
                /// </summary>
                public object CancelButtonContent
                {
                    get
                    {
                        return GetValue(CancelButtonContentProperty);
                    }
                    set
                    {
                        SetValue(CancelButtonContentProperty, value);
                    }
                }

                /// <summary>
                /// Команда, в любом случае закрывающая мастер. При наличии этой привязки фактически закрывается мастер "Все".
                /// <para/>
                /// Например, можно закрывать мастер одновременно для всех его страниц по достижении его последнего шага.
                /// </summary>
                public object CancelButtonCommand
                {
                    get
                    {
                        return GetValue(CancelButtonCommandProperty);
                    }
                    set
                    {
                        SetValue(CancelButtonCommandProperty, value);
                    }
                }

                public object BackButtonContent
                {
                    get
                    {
                        return GetValue(BackButtonContentProperty);
                    }
                    set
                    {
                        SetValue(BackButtonContentProperty, value);
                    }
                }
                public object NextButtonContent
                {
                    get
                    {
                        return GetValue(NextButtonContentProperty);
                    }
                    set
                    {
                        SetValue(NextButtonContentProperty, value);
                    }
                }
                public object FinishButtonContent
                {
                    get
                    {
                        return GetValue(FinishButtonContentProperty);
                    }
                    set
                    {
                        SetValue(FinishButtonContentProperty, value);
                    }
                }

                /// <summary>
                /// Команда, выполняемая по кнопке Finish. При наличии этой привязки фактически закрывается мастер "Все".
                /// <para/>
                /// Например, можно закрывать мастер одновременно для всех его страниц по достижении его последнего шага.
                /// </summary>
                public object FinishButtonCommand
                {
                    get
                    {
                        return GetValue(FinishButtonCommandProperty);
                    }
                    set
                    {
                        SetValue(FinishButtonCommandProperty, value);
                    }
                }
                /// <summary>
                /// Nothing in this class sets CurrentPageContent, CurrentViewModel or any of the
                /// command properties; they change only through bindings or setters outside it.
                /// </summary>
                public object CurrentPageContent
                {
                    get
                    {
                        return GetValue(CurrentPageContentProperty);
                    }
                    set
                    {
                        SetValue(CurrentPageContentProperty, value);
                    }
                }
                /// <summary>
                /// The command properties are typed object rather than ICommand, so any value is
                /// accepted without a type check.
                /// </summary>
                public object NextButtonCommand
                {
                    get
                    {
                        return GetValue(NextButtonCommandProperty);
                    }
                    set
                    {
                        SetValue(NextButtonCommandProperty, value);
                    }
                }
                public object BackButtonCommand
                {
                    get
                    {
                        return GetValue(BackButtonCommandProperty);
                    }
                    set
                    {
                        SetValue(BackButtonCommandProperty, value);
                    }
                }
                public object HelpButtonCommand
                {
                    get
                    {
                        return GetValue(HelpButtonCommandProperty);
                    }
                    set
                    {
                        SetValue(HelpButtonCommandProperty, value);
                    }
                }

                public object CurrentViewModel
                {
                    get
                    {
                        return GetValue(CurrentViewModelProperty);
                    }
                    set
                    {
                        SetValue(CurrentViewModelProperty, value);
                    }
                }

                /// <summary>
                /// Registered without metadata, IsNextAndPrevVisibile defaults to false, and the
                /// cast in the getter cannot fail because the property type is bool.
                /// </summary>
                public bool IsNextAndPrevVisibile
                {
                    get
                    {
                        return (bool)GetValue(IsNextAndPrevVisibileProperty);
                    }
                    set
                    {
                        SetValue(IsNextAndPrevVisibileProperty, value);
                    }
                }

        #endregion Properties, Indexers

        #region Functions

                static Wizard()
                {
                    CancelButtonContentProperty = DependencyProperty.Register("CancelButtonContent", typeof(object), typeof(Wizard));
                    CancelButtonCommandProperty = DependencyProperty.Register("CancelButtonCommand", typeof(object), typeof(Wizard));
                    BackButtonContentProperty = DependencyProperty.Register("BackButtonContent", typeof(object), typeof(Wizard));
                    NextButtonContentProperty = DependencyProperty.Register("NextButtonContent", typeof(object), typeof(Wizard));
                    FinishButtonContentProperty = DependencyProperty.Register("FinishButtonContent", typeof(object), typeof(Wizard));
                    FinishButtonCommandProperty = DependencyProperty.Register("FinishButtonCommand", typeof(object), typeof(Wizard));
                    CurrentPageContentProperty = DependencyProperty.Register("CurrentPageContent", typeof(object), typeof(Wizard));
                    NextButtonCommandProperty = DependencyProperty.Register("NextButtonCommand", typeof(object), typeof(Wizard));
                    BackButtonCommandProperty = DependencyProperty.Register("BackButtonCommand", typeof(object), typeof(Wizard));
                    HelpButtonCommandProperty = DependencyProperty.Register("HelpButtonCommand", typeof(object), typeof(Wizard));
                    CurrentViewModelProperty = DependencyProperty.Register("CurrentViewModel", typeof(object), typeof(Wizard));
                    IsNextAndPrevVisibileProperty = DependencyProperty.Register("IsNextAndPrevVisibile", typeof(bool), typeof(Wizard));
                    // Overriding DefaultStyleKey makes WPF look for a theme style keyed by
                    // typeof(Wizard); without such a style the control gets no template and no
                    // buttons to hook.
                    DefaultStyleKeyProperty.OverrideMetadata(typeof(Wizard), new FrameworkPropertyMetadata(typeof(Wizard)));
                }

                /// <summary>
                /// 
                /// </summary>
                public override void OnApplyTemplate()
				{
                    base.OnApplyTemplate();
                    // A template with no content has no named parts, so the close handlers are
                    // skipped instead of being searched for.
                    if(!Template.HasContent)
                    {
                        return;
                    }

                    //Подписка на закрывающие события производится через перехват события Click по кнопкам, а не через подписку
                    //да привязанный к мастеру обработчик по той причине, что нативные возможности WPF 
                    //при этом способе подписки работают неадекватно: обработчик написан на C++, с закрытым кодом, 
                    //привязанным к какому-то определённому порядку подписчиков, но никак не описанным нигде
                    //Странно, что даже при явном отключении всех внешних обработчиков, при клике по кнопке все равно получается вызвать штатный ее обработчик.
                    SetupOnCloseHandler(new[] {
                        "PART_CancelButton",
                        "PART_FinishButton"});
                }

                private void SetupOnCloseHandler(IEnumerable<string> buttonNames)
				{
					// Both names must resolve to Buttons. Cast<Button> throws InvalidCastException
					// for a part of another type, and a missing part comes through as null, so
					// AddHandler below throws NullReferenceException.
					var buttons = buttonNames.Select(name => Template.FindName(name, this)).Cast<Button>();
					foreach (var button in buttons)
                    {
                        // The two-argument AddHandler does not receive clicks that are already
                        // marked handled, and the handler is attached to each button instance, so
                        // it fires only for that button.
                        button.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnCloseClick));
                    }
                }

                private void OnCloseClick(object sender, RoutedEventArgs e)
				{
					// If the wizard is not hosted in a window, the click is left unhandled and
					// bubbles on as usual.
					var window = Window.GetWindow(this);
					if(window == null)
					{
						return;
					}

					window.Close();
					// Marking the click handled stops ancestor Click handlers that don't ask for
					// handled events from seeing it.
					e.Handled = true;
                }

				/// <summary>
				/// The instance constructor does nothing; the properties and style key are all set
				/// up in the static constructor.
				/// </summary>
				public Wizard()
				{
                }

        #endregion Functions
    }
}
