/*
 * Declares a WPF control whose state is held entirely in dependency properties: the account name
 * being entered, a subtitle, autocompletion suggestions, the command that starts a check, and
 * three flags. The class adds no behaviour beyond storing these values and exposing them for
 * binding.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.UserControls;

public sealed class SearchPanel : Control
{
    /// <summary>
    /// Defaults to an empty string rather than null and binds two-way by default. It pushes each
    /// change to the source as the text changes rather than on lost focus, so a bound view model
    /// sees every keystroke.
    /// </summary>
    public static readonly DependencyProperty AccountNameProperty = DependencyProperty.Register(
        nameof(AccountName),
        typeof(string),
        typeof(SearchPanel),
        new FrameworkPropertyMetadata(
            string.Empty,
            FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
        {
            DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });

    /// <summary>
    /// Like the remaining properties, this is registered without options, so bindings are one-way
    /// unless set otherwise. The default is null for reference types and false for the bool flags.
    /// </summary>
    public static readonly DependencyProperty SubtitleProperty = DependencyProperty.Register(
        nameof(Subtitle),
        typeof(string),
        typeof(SearchPanel));

    /// <summary>
    /// The null default means no suggestions are available until a collection is bound or assigned.
    /// </summary>
    public static readonly DependencyProperty AutoCompleteItemsProperty = DependencyProperty.Register(
        nameof(AutoCompleteItems),
        typeof(ObservableCollection<EmailAutoCompletion>),
        typeof(SearchPanel),
        new PropertyMetadata(null));

    public static readonly DependencyProperty CheckCommandProperty = DependencyProperty.Register(
        nameof(CheckCommand),
        typeof(ICommand),
        typeof(SearchPanel));

    public static readonly DependencyProperty IsEmailInvalidProperty = DependencyProperty.Register(
        nameof(IsEmailInvalid),
        typeof(bool),
        typeof(SearchPanel));

    public static readonly DependencyProperty IsManualCheckProperty = DependencyProperty.Register(
        nameof(IsManualCheck),
        typeof(bool),
        typeof(SearchPanel));

    public static readonly DependencyProperty IsFullFunctionalityProperty = DependencyProperty.Register(
        nameof(IsFullFunctionality),
        typeof(bool),
        typeof(SearchPanel));

    public string AccountName
    {
        get => (string)GetValue(AccountNameProperty);
        set => SetValue(AccountNameProperty, value);
    }

    public string Subtitle
    {
        get => (string)GetValue(SubtitleProperty);
        set => SetValue(SubtitleProperty, value);
    }

    public ObservableCollection<EmailAutoCompletion>? AutoCompleteItems
    {
        // The direct cast passes null through, matching the nullable property type and the null
        // default.
        get => (ObservableCollection<EmailAutoCompletion>)GetValue(AutoCompleteItemsProperty);
        set => SetValue(AutoCompleteItemsProperty, value);
    }

    public ICommand CheckCommand
    {
        get => (ICommand)GetValue(CheckCommandProperty);
        set => SetValue(CheckCommandProperty, value);
    }

    public bool IsEmailInvalid
    {
        get => (bool)GetValue(IsEmailInvalidProperty);
        set => SetValue(IsEmailInvalidProperty, value);
    }

    public bool IsManualCheck
    {
        get => (bool)GetValue(IsManualCheckProperty);
        set => SetValue(IsManualCheckProperty, value);
    }

    public bool IsFullFunctionality
    {
        get => (bool)GetValue(IsFullFunctionalityProperty);
        set => SetValue(IsFullFunctionalityProperty, value);
    }
}
