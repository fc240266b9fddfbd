/*
 * Works out which control and which viewmodel a clicked WPF element should be credited to for UI
 * event statistics. ClickInfo builds a stack from the clicked object up through its ancestors and
 * picks the nearest command-bearing control, list item or tab item. It then tries list-item info
 * first and command info second. Command info follows command bindings back to their source
 * control, resolves the owning data context from the binding path or an
 * IStatisticsViewModelProvider, and finds by reflection the viewmodel property whose value is the
 * command. The active view provider is consulted only for back navigation, and any result may get
 * an enum state value named by attributes on the viewmodel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Log;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Dispose;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Guards.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Notifications;
using NorveVia.UI.Framework.UiKit.Services;
using MenuItem = System.Windows.Controls.MenuItem;

namespace NorveVia.UI.Core.Visuals.Statistic
{
    /// <summary>
    /// Instances hold only the lazily created active-view provider; the rest of the work is static
    /// reflection over elements, bindings and viewmodels.
    /// </summary>
    public sealed class DependencyObjectInfoProvider
    {
        /// <summary>
        /// Used only by TryGetValue, to log property getters that throw while candidate properties
        /// are scanned.
        /// </summary>
        private static readonly ComponentTracer _tracer = ComponentTracer.Get(CoreVisualsTraceComponents.Statistics, nameof(DependencyObjectInfoProvider));

        /// <summary>
        /// Wrapped in Lazy so the factory runs on the first browse-back lookup rather than at
        /// construction.
        /// </summary>
        private readonly Lazy<IActiveViewProvider> _activeViewProvider;

        public DependencyObjectInfoProvider(Func<IActiveViewProvider> activeViewProvider)
        {
            _activeViewProvider = new Lazy<IActiveViewProvider>(activeViewProvider);
        }

        /// <summary>
        /// Returns null when no element in the stack is a command target, list item or tab item.
        /// With traverseParents false, only the passed object itself is examined.
        /// </summary>
        public ClickInfo? ClickInfo(DependencyObject dependencyObject, bool traverseParents)
        {
            Guard.ArgumentIsNotNull(dependencyObject);

            // The element comes first and its ancestors follow, so the FirstOrDefault below picks
            // the nearest match to the click.
            var targetControlsStack = new[] { dependencyObject };
            if (traverseParents)
            {
                var parentsStack = dependencyObject.TraverseParents(options: TraverseParentOptions.VisitDependencyObject | TraverseParentOptions.VisitVisualTreeParent);
                targetControlsStack = targetControlsStack.Concat(parentsStack).ToArray();
            }

            // A CheckBox yields no command property, so a checkbox is passed over and an ancestor
            // may be chosen instead.
            var targetControl = targetControlsStack.FirstOrDefault(x => GetCommandProperty(x) != null
                                                                        || x is ListBoxItem or TabItem);
            if (targetControl is null) return null;

            // This yields a value only when the target is a ListBoxItem or MenuItem; for other
            // targets it is null and command info is tried.
            var result = CreateListItemClickInfoOrDefault(targetControl, targetControlsStack);

            // Command info wins when there is no list result, or when the list result is ignored
            // and the command is not; when both are ignored, the ignored list result is kept.
            if (result is null || result.IsIgnored)
            {
                var commandInfo = CreateCommandInfoOrDefault(targetControl, targetControlsStack);

                if (commandInfo is not null
                    && (!commandInfo.IsIgnored || result is null)) result = commandInfo;
            }

            if (result is not null)
            {
                // The command type comes from the original target, even if
                // CreateCommandInfoOrDefault moved to another control while it resolved a
                // CommandReference.
                if (result is CommandInfo cmdInfo) cmdInfo.CommandType = UiEventStatisticsBehaviour.GetCommandType(targetControl);

                // A non-null attribute implies a non-null ViewModel, because the lookup returns
                // null for a null viewmodel; GetStatePropertyValueOrDefault relies on that when it
                // calls GetType.
                var attribute = GetEventStatisticsAttributeOrDefault(result.ViewModel);
                if (attribute is not null)
                {
                    // The property is read through the attribute's runtime type, so a null name
                    // just leaves the per-command attribute as the only source of a state value.
                    var property = (string?)attribute.GetType().GetProperty(nameof(BaseUiEventStatisticsAttribute.EnumProperty))?.GetValue(attribute);
                    result.EnumValue = GetStatePropertyValueOrDefault(result, property);
                }
            }

            return result;
        }

        /// <summary>
        /// Includes inherited attributes; when several match, the first one returned by reflection
        /// is used.
        /// </summary>
        public static BaseUiEventStatisticsAttribute? GetEventStatisticsAttributeOrDefault(object? viewModel)
            => viewModel?.GetType().GetCustomAttributes(true).OfType<BaseUiEventStatisticsAttribute>().FirstOrDefault();

        /// <summary>
        /// Finds the viewmodel property currently holding this exact command instance and returns
        /// that property's statistics attribute, or null.
        /// </summary>
        public BaseUiEventStatisticsCommandAttribute? GetCommandEventStatisticsAttributeOrDefault(object viewModel, ICommand command)
        {
            var commandProp = GetPropertyByValue(command, viewModel);
            return commandProp?.GetCustomAttributes(true).OfType<BaseUiEventStatisticsCommandAttribute>().FirstOrDefault();
        }

        /// <summary>
        /// Formats a value for statistics: a primitive 5 gives ": 5", an enum gives ": Mode.Edit",
        /// and any other object lists its readable, non-indexed enum properties, such as
        /// "Properties: Mode=Edit; State=Open." or "" when it has none.
        /// </summary>
        public static string GetEnumPropertiesValues(object? viewModel)
        {
            if (viewModel is null) return "";
            var type = viewModel.GetType();

            if (type.IsPrimitive) return $": {viewModel}";
            if (type.IsEnum) return $": {type.Name}.{viewModel}";

            var enumTypeProperties = type.GetProperties()
                .Where(p => p.CanRead
                            && !p.GetIndexParameters()
                                 .Any()
                            && typeof(Enum).IsAssignableFrom(p.PropertyType))
                .ToArray();

            var properties = enumTypeProperties
                .Select(p => $"{p.Name}={p.GetValue(viewModel, null)}")
                .ToArray();
            return properties.Any() ? "Properties: " + string.Join("; ", properties) + "." : "";
        }

        /// <summary>
        /// A UiEventEnumPropertyAttribute on the property that holds the clicked command takes
        /// precedence over the class-level state property name; the == check is reference equality
        /// on objects.
        /// </summary>
        private static Enum? GetStatePropertyValueOrDefault(ClickInfo clickInfo, string? statePropertyName)
        {
            var viewModel = clickInfo.ViewModel;
            var viewModelType = viewModel.GetType();
            if (clickInfo is CommandInfo { Command: { } command })
            {
                foreach (var prop in viewModelType.GetProperties())
                {
                    if (Attribute.GetCustomAttribute(prop, typeof(UiEventEnumPropertyAttribute)) is UiEventEnumPropertyAttribute attribute
                        && prop.GetValue(viewModel) == command)
                    {
                        return GetPropertyValue(attribute.EnumPropertyName, viewModelType, viewModel);
                    }
                }
            }

            return statePropertyName is not null
                ? GetPropertyValue(statePropertyName, viewModelType, viewModel)
                : null;
        }

        /// <summary>
        /// Fails through Guard when the property does not exist. A null value gives null, and a
        /// non-enum value makes the cast throw InvalidCastException.
        /// </summary>
        public static Enum? GetPropertyValue(string propertyName, Type type, object viewModel)
        {
            var property = type.GetProperty(propertyName);
            Guard.IsNotNull(property, $"Type {type.FullName} has no property '{propertyName}'");
            return (Enum?)property.GetValue(viewModel, null);
        }

        private static ClickInfo? CreateListItemClickInfoOrDefault(DependencyObject targetControl, DependencyObject[] controls)
        {
            object? collection;
            object? itemViewModel;

            // Both ListBoxItem and MenuItem items can reach here, since MenuItem is picked as a
            // target through its command property.
            if (targetControl is not ListBoxItem and not MenuItem) return null;

            // Find the underlying list to get its data context (the viewmodel).
            collection = ((controls.FirstOrDefault(x => x is Selector)) as FrameworkElement)?.DataContext;

            // itemViewModel is assigned only when a collection context was found; either value
            // being null means no list info.
            if (collection is null
                || (itemViewModel = (targetControl as FrameworkElement)?.DataContext) is null)
            {
                return null;
            }

            var itemType = itemViewModel.GetType();
            // An enum item is its own identifier, with no reflection needed.
            if (itemType.IsEnum) return new ListItemClickInfo(collection, (Enum)itemViewModel);

            // Case: item with properties
            var itemIdProperties = itemType.GetProperties().Where(x => Attribute.IsDefined(x, typeof(UiEventItemIdAttribute))).ToArray();
            // Without an id property, the item is identified by its namespace-qualified type name,
            // a non-breaking space, and its enum property summary, such as "App.Rows.FileRow"
            // followed by "Properties: Kind=File.".
            if (itemIdProperties.IsEmpty()) return new ListItemClickInfo(collection, $"{itemType.Namespace}.{itemType.Name}\u00A0{GetEnumPropertiesValues(itemViewModel)}");

            // Exactly one id property is allowed, and its value must be a non-null enum; otherwise
            // the Guard checks fail.
            Guard.Assert(itemIdProperties.Length == 1, "The UiEventItemIdAttribute is currently supported for one property only.");

            var itemId = Guard.EnsureIsNotNull(itemIdProperties[0].GetValue(itemViewModel, index: null), "A property marked with the UiEventItemIdAttribute must return a value of enum type.");
            Guard.Assert(itemId.GetType().IsEnum, "A property marked with the UiEventItemIdAttribute must return a value of enum type.");

            return new ListItemClickInfo(collection, (Enum)itemId);
        }

        /// <summary>
        /// The outcomes are tried in this order: a named control key, a property on the data
        /// context, a property on the binding source's context, the source control's property name,
        /// and a routed command's name. Null is returned when none applies.
        /// </summary>
        private CommandInfo? CreateCommandInfoOrDefault(DependencyObject targetControl, DependencyObject[] targetControlsStack)
        {
            // The name is read before a CommandReference may move targetControl, so it always
            // comes from the control that was originally hit.
            string? controlName = GetControlKeyOpt(targetControl);
            var commandProperty = GetCommandProperty(targetControl);
            // Back navigation is checked first, because a control marked as back navigation counts
            // as BrowseBack whatever its Command property holds.
            var command = this.IsBrowseBackCommand(targetControl) ? NavigationCommands.BrowseBack : commandProperty is not null ? targetControl.GetValue(commandProperty) as ICommand : null;

            if (command is CommandReference cmdRef)
            {
                // Case: the command is referenced (e.g. used in the Style.Setters)
                // In this case, we need to retrieve that command from the context
                // to get its viewmodel (DataContext).
                var realCommand = cmdRef.Command;
                // If no element's DataContext exposes the referenced command, the CommandReference
                // itself stays the command and the target is left unchanged.
                var obj = targetControlsStack.FirstOrDefault(x => GetPropertyByValue(realCommand, (x as FrameworkElement)?.DataContext) != null);
                if (obj is not null)
                {
                    targetControl = obj;
                    command = realCommand;
                }
            }

            // For non-browse-back targets this repeats the call below; the second call is the one
            // that also supplies the binding source, the source property and the ownership flag.
            var commandContainerDataContext = this.GetCommandContainerDataContext(targetControl);
            if (commandContainerDataContext is null) return null;

            var commandDataContext = GetCommandDataContext(targetControl, out var commandSourceObject, out var sourceControlProperty, out var isDataContextOwnsCommand);
            if (commandDataContext is null) return null;

            // The ignore flag is read from the control that may have been re-targeted above.
            var ignore = UiEventStatisticsBehaviour.GetIgnore(targetControl);

            if (controlName is not null)
            {
                // Without an explicit view file name, the XAML base URI is used, so a control from
                // ".../Views/MainView.xaml" gives "MainView".
                var fileName = UiEventStatisticsBehaviour.GetViewFileName(targetControl) ?? Path.GetFileNameWithoutExtension(BaseUriHelper.GetBaseUri(targetControl).LocalPath);
                return new CommandInfo(controlName, fileName, commandContainerDataContext, ignore);
            }

            PropertyInfo? commandProp = this.GetCommandProperty(command, commandDataContext);

            // When an IStatisticsViewModelProvider supplied the viewmodel, a CommandInfo is
            // created even if no property holding the command was found.
            if (commandProp is not null || isDataContextOwnsCommand)
            {
                return new CommandInfo(command, commandProp, commandContainerDataContext, null, ignore);
            }

            if (commandSourceObject is not null)
            {
                // The nearest NotificationView in the stack replaces the container context with
                // the DataContext of its associated object.
                var notification = targetControlsStack.OfType<NotificationView>().FirstOrDefault();
                if (notification?.AssociatedObject?.DataContext is { } sourceControlDataContext)
                {
                    // Special case when the viewmodel is provided by the parent view. For example, the
                    // Notifications view contains the NotificationView components; a command is passed
                    // to the NotificationView as an argument, but the viewmodel is provided by the 
                    // Notifications view.
                    commandContainerDataContext = sourceControlDataContext;
                }

                var propWithCommand = this.GetCommandProperty(command, commandSourceObject);
                if (propWithCommand is not null)
                {
                    return new CommandInfo(command, propWithCommand, commandContainerDataContext, commandSourceObject, ignore);
                }

                // The command is not exposed by the viewmodel. Perhaps it is a wrapper
                // over the Command property. Because we cannot determine the exact
                // viewmodel's property, we form the command name using the control
                // property name that provide the viewmodel.
                if (sourceControlProperty is not null)
                {
                    // The name is the registered dependency property name on the last control in
                    // the binding chain, without the "Property" suffix.
                    return new CommandInfo(command: null, sourceControlProperty.Name, commandContainerDataContext, commandSourceObject, ignore);
                }

                return null;
            }

            // Case for cases like 'Command="{x:Static NavigationCommands.BrowseBack}"'

            var routedCommand = ExtractRoutedCommand(targetControl);
            // Routed commands with an empty name cannot identify an event, so they give no result.
            if (routedCommand is not null
                && routedCommand.Name is not "")
            {
                return new CommandInfo(command, routedCommand.Name, commandContainerDataContext, null, ignore);
            }

            return null;
        }

        /// <summary>
        /// When no property holds the command directly, an ICommandInfoProvider may map it to
        /// another command, which is then looked up on the same object.
        /// </summary>
        private PropertyInfo? GetCommandProperty(ICommand? command, object? obj)
        {
            if (command is null)
            {
                return null;
            }

            PropertyInfo? commandProp = GetPropertyByValue(command, obj);
            if (commandProp is not null)
            {
                return commandProp;
            }

            var commandInfoProvider = obj as ICommandInfoProvider;
            if (commandInfoProvider is not null)
            {
                var adjustedCommand = commandInfoProvider.AdjustCommand(command);
                if (adjustedCommand is not null)
                {
                    return GetPropertyByValue(adjustedCommand, commandInfoProvider);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first non-indexed property whose type can hold the value and whose current
        /// value is the same reference. For a null propValue, the first property that currently
        /// returns null matches. Getters that throw are treated as returning null.
        /// </summary>
        private static PropertyInfo? GetPropertyByValue(object? propValue, object? obj)
        {
            if (obj is null) return null;

            var objType = obj.GetType();
            PropertyInfo? commandProp = objType.GetProperties()
                                               .FirstOrDefault(p => !IsPropertyIndexed(p)
                                                                    && (propValue is null || p.PropertyType.IsInstanceOfType(propValue))
                                                                    && TryGetValue(obj, p) == propValue);
            return commandProp;
        }

        /// <summary>
        /// Walks a dotted path, so "Child.SaveCommand" on root gives [Child, the command]. It
        /// returns false on a null path, an empty segment, a null intermediate object, or an
        /// unknown or ambiguous property, and the list may be partly filled when it does.
        /// </summary>
        private static bool TryGetObjectsByBindingPath(object rootObject, PropertyPath path, out List<object> objectsInPath)
        {
            objectsInPath = [];

            if (path is null)
            {
                return false;
            }

            var binding = path.Path;

            object? obj = rootObject;
            foreach (var pathPart in binding.Split('.'))
            {
                if (string.IsNullOrEmpty(pathPart) || obj is null)
                {
                    return false;
                }

                PropertyInfo? property = null;
                try
                {
                    // Searching one type at a time with DeclaredOnly picks the most derived
                    // declaration of a name hidden with new, so that case resolves instead of
                    // counting as ambiguous.
                    for (Type? type = obj.GetType(); property is null && type is not null; type = type.BaseType)
                    {
                        property = type.GetProperty(
                            pathPart,
                            BindingFlags.DeclaredOnly
                            | BindingFlags.Instance
                            | BindingFlags.Public);
                    }
                }
                catch (AmbiguousMatchException)
                {
                    property = null;
                }

                if (property is null)
                {
                    return false;
                }

                // A null final value is still added; only the next segment, if any, rejects a null
                // object.
                obj = property.GetValue(obj, null);
                objectsInPath.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// For a notification, prefers the DataContext of framework-element content, then non-UI
        /// content as the viewmodel itself; other elements give their own DataContext.
        /// </summary>
        public static object? GetDataContext(DependencyObject originalSource) =>
            originalSource switch
            {
                NotificationView { Content: FrameworkElement { DataContext: { } notificationRootElementViewModel } } => notificationRootElementViewModel,
                NotificationView { Content: not null and not UIElement } notificationView => notificationView.Content,
                FrameworkElement element => element.DataContext,
                FrameworkContentElement element => element.DataContext,
                _ => null
            };

        /// <summary>
        /// Checks the source type and its base types for the ignore-view attribute.
        /// </summary>
        public static bool IsIgnoreView(object originalSource) => originalSource.GetType().IsDefined(typeof(UiEventIgnoreViewAttribute), inherit: true);

        public static DependencyObject? GetViewOrDefault(object originalSource)
            => originalSource is NotificationView { Content: DependencyObject notificationView }
                ? notificationView
                : null;

        private static bool IsPropertyIndexed(PropertyInfo property) => property.GetIndexParameters()
                .Length
                                                                        != 0;

        /// <summary>
        /// A column header is keyed by its GridViewColumn, and toggle or icon buttons inside a
        /// ContextMenuButton template by that button; the attached statistics name is then read. A
        /// header with no column gives null.
        /// </summary>
        private static string? GetControlKeyOpt(DependencyObject dependencyObject)
        {
            return (dependencyObject switch
            {
                GridViewColumnHeader gridViewColumnHeader => gridViewColumnHeader.Column,
                ToggleButton { TemplatedParent: ContextMenuButton } toggleButton => toggleButton.TemplatedParent,
                IconButton { TemplatedParent: ContextMenuButton } iconButton => iconButton.TemplatedParent,
                _ => dependencyObject
            }) is { } dependencyObj
                ? UiEventStatisticsBehaviour.GetName(dependencyObj)
                : null;
        }

        /// <summary>
        /// CheckBox is matched before ButtonBase because it derives from ButtonBase, so checkboxes
        /// never count as command sources.
        /// </summary>
        private static DependencyProperty? GetCommandProperty(FrameworkElement dependencyObject)
            => dependencyObject switch
            {
                CheckBox => null,
                ButtonBase => ButtonBase.CommandProperty,
                SplitButton => SplitButton.CommandProperty,
                MenuItem => MenuItem.CommandProperty,
                _ => null,
            };

        private static DependencyProperty? GetCommandProperty(FrameworkContentElement dependencyObject) => dependencyObject is Hyperlink ? Hyperlink.CommandProperty : null;

        /// <summary>
        /// TabItem, ListBoxItem and ExpandButton are mapped to ButtonBase.CommandProperty, so they
        /// qualify as targets and that property is read from them.
        /// </summary>
        private static DependencyProperty? GetCommandProperty(DependencyObject dependencyObject)
            => dependencyObject switch
            {
                TabItem => ButtonBase.CommandProperty,
                ListBoxItem => ButtonBase.CommandProperty,
                ExpandButton => ButtonBase.CommandProperty,
                FrameworkElement fe => GetCommandProperty(fe),
                FrameworkContentElement fce => GetCommandProperty(fce),
                _ => null,
            };

        /// <summary>
        /// Follows Command bindings: when the binding's resolved source is a DependencyObject, such
        /// as an ancestor control reached through RelativeSource, it moves to that control and its
        /// bound property and repeats. The result is never null; with no binding it is the control
        /// itself, and bindingPath stays null.
        /// </summary>
        private static DependencyObject? GetCommandBindingSourceControl(DependencyObject dependencyObject, out PropertyPath? bindingPath, out DependencyProperty? controlProperty)
        {
            bindingPath = null;
            controlProperty = GetCommandProperty(dependencyObject);

            while (controlProperty != null)
            {
                var bindingExpression = BindingOperations.GetBindingExpression(dependencyObject, controlProperty);
                var cmdBinding = bindingExpression?.ParentBinding;
                if (cmdBinding is null)
                {
                    break;
                }

                bindingPath = cmdBinding.Path;
                if (bindingExpression!.ResolvedSource is DependencyObject bindingSource)
                {
                    dependencyObject = bindingSource;
                    // The resolved property name maps to its static field, so "Command" becomes
                    // CommandProperty; a name with no such field ends the loop.
                    controlProperty = GetDependencyPropertyByName(dependencyObject.GetType(), bindingExpression.ResolvedSourcePropertyName);
                    continue;
                }

                break;
            }

            // control - root object
            return dependencyObject;
        }

        /// <summary>
        /// Back-navigation clicks are credited to the active view's data context rather than to the
        /// control's own.
        /// </summary>
        private object? GetCommandContainerDataContext(DependencyObject targetControl)
        {
            if (this.IsBrowseBackCommand(targetControl))
            {
                return ExtractDataContext(this._activeViewProvider.Value.GetActiveView(targetControl));
            }

            return GetCommandDataContext(targetControl, out var _, out var _, out var _);
        }

        private object? GetCommandDataContext(DependencyObject targetControl, out object? commandSourceObject, out DependencyProperty? sourceControlProperty, out bool isDataContextOwnsCommand)
        {
            commandSourceObject = null;
            sourceControlProperty = null;
            isDataContextOwnsCommand = false;

            if (this.IsBrowseBackCommand(targetControl))
            {
                return ExtractDataContext(_activeViewProvider.Value.GetActiveView(targetControl));
            }

            // This value is replaced below whenever a binding source control is found, which
            // GetCommandBindingSourceControl always returns.
            var dataContext = ExtractDataContext(targetControl);

            commandSourceObject = GetCommandBindingSourceControl(targetControl, out var bindingPath, out sourceControlProperty);

            if (commandSourceObject is not null)
            {
                var sourceDataContext = commandSourceObject switch
                {
                    FrameworkElement sourceFrameworkElement => sourceFrameworkElement.DataContext,
                    FrameworkContentElement sourceFrameworkContentElement => sourceFrameworkContentElement.DataContext,
                    _ => commandSourceObject
                };

                dataContext = sourceDataContext;
                // A null bindingPath makes this return false, which leaves the source control's
                // DataContext as the result.
                if (TryGetObjectsByBindingPath(dataContext, bindingPath!, out var path))
                {
                    // Once the path resolves, the viewmodel property is known, so the
                    // control-property fallback name is cleared.
                    sourceControlProperty = null;
                    if (path.Count > 1)
                    {
                        // Command is declared as a property of the second to last object in the path
                        dataContext = path[^2];
                    }
                }
            }

            // The provider overrides all binding analysis and marks the viewmodel as owning the
            // command.
            if (dataContext is IStatisticsViewModelProvider { ViewModel: { } overridenDataContext })
            {
                commandSourceObject = null;
                isDataContextOwnsCommand = true;
                return overridenDataContext;
            }

            // Case:
            // DataTemplate
            //  Button:Content - ViewModel
            if (dataContext is Enum)
            {
                // For an enum data context, the search restarts from the visual or logical parent
                // and recurses upward until a parent context is found; if none is, the enum itself
                // is returned.
                var parent = targetControl is Visual or System.Windows.Media.Media3D.Visual3D
                    ? VisualTreeHelper.GetParent(targetControl)
                    : LogicalTreeHelper.GetParent(targetControl);
                if (parent is not null)
                {
                    var validDataContext = GetCommandDataContext(parent, out var validCommandSourceObject, out var _, out var _);
                    if (validDataContext is not null)
                    {
                        commandSourceObject = validCommandSourceObject;
                        return validDataContext;
                    }
                }
            }

            return dataContext;
        }

        /// <summary>
        /// The suffix is appended, so "Command" looks up a public static CommandProperty field,
        /// inherited ones included; a missing field gives null.
        /// </summary>
        private static DependencyProperty? GetDependencyPropertyByName(Type dependencyObjectType, string dependencyPropertyName)
        {
            dependencyPropertyName += "Property";
            var field = dependencyObjectType.GetField(dependencyPropertyName, BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            return field?.GetValue(null) as DependencyProperty;
        }

        /// <summary>
        /// Only a Button's RoutedCommand is detected here, unless the attached system command type
        /// is back navigation.
        /// </summary>
        private RoutedCommand? ExtractRoutedCommand(DependencyObject targetControl) =>
            UiEventStatisticsBehaviour.GetSystemCommandType(targetControl) switch
            {
                SystemCommandType.BackNavigation => NavigationCommands.BrowseBack,
                _ when targetControl is Button button && button.Command is RoutedCommand routedCommand => routedCommand,
                _ => null
            };

        private bool IsBrowseBackCommand(DependencyObject targetControl) => IsBrowseBackCommand(this.ExtractRoutedCommand(targetControl));

        /// <summary>
        /// Any RoutedCommand named "BrowseBack" counts, not only NavigationCommands.BrowseBack.
        /// </summary>
        private static bool IsBrowseBackCommand(RoutedCommand? command) => command != null && command.Name == "BrowseBack";

        /// <summary>
        /// The lookup is by name through reflection, so it covers FrameworkElement,
        /// FrameworkContentElement and any other type with a public DataContext property.
        /// </summary>
        private static object? ExtractDataContext(DependencyObject dependencyObject)
        {
            var prop = dependencyObject.GetType().GetProperty("DataContext");
            return prop != null ? prop.GetValue(dependencyObject, null) : null;
        }

        private static object? ExtractDataContext(object? obj) => obj is DependencyObject dependencyObject ? ExtractDataContext(dependencyObject) : null;

        /// <summary>
        /// Getters that throw are treated as returning null, so one failing property does not stop
        /// the property scan.
        /// </summary>
        private static object? TryGetValue(object obj, PropertyInfo p)
        {
            try
            {
                return p.GetValue(obj, null);
            }
            catch (Exception ex)
            {
                _tracer.TraceDebug($"Skipping the property because an exception was thrown while getting its value: {ex}");
                return null;
            }
        }
    }
}
