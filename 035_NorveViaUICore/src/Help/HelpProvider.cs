/*
 * Adds context help to WPF. Topic and CustomTopic attached properties mark elements, and a
 * class-level binding makes the Help command (usually F1) work on every FrameworkElement. When the
 * command runs, the visible visual tree under the sender's topmost ancestor is searched for a
 * topic. A custom topic opens a URI from HelpInfo in the browser. A plain topic is mapped to an ID
 * and shown from a .chm file, or opened as a URL. Failures are traced and raise
 * HelpTopicNotFoundEvent.
 */
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Interactivity;
using DataObject = System.Windows.DataObject;
using FlowDirection = System.Windows.FlowDirection;
using MessageBox = System.Windows.MessageBox;
using MessageBoxResult = System.Windows.MessageBoxResult;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using Size = System.Windows.Size;

namespace NorveVia.UI.Core.Help;

public static class HelpProvider
{
    /// <summary>
    /// The empty default handler lets OnHelpTopicNotFound raise the event without a null check.
    /// </summary>
    public static event EventHandler HelpTopicNotFoundEvent = (_, _) => { };

    private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Help);

    /// <summary>
    /// A help path ending in this name, in any case, is opened as compiled HTML help and not in a
    /// browser.
    /// </summary>
    public const string HelpFileName = "context.chm";
    public static readonly DependencyProperty TopicProperty;
    public static readonly DependencyProperty CustomTopicProperty;

    static HelpProvider()
    {
        TopicProperty = DependencyProperty.RegisterAttached(
            "Topic",
            typeof(string),
            typeof(HelpProvider));
        CustomTopicProperty = DependencyProperty.RegisterAttached(
            "CustomTopic",
            typeof(string),
            typeof(HelpProvider));

        // One class binding covers all FrameworkElements, so no element needs its own Help command
        // binding.
        CommandManager.RegisterClassCommandBinding(typeof(FrameworkElement),
                                                   new CommandBinding(ApplicationCommands.Help, Executed,
                                                                      CanExecute));
    }

    public static string GetTopic(DependencyObject obj)
        => (string)obj.GetValue(TopicProperty);

    public static void SetTopic(DependencyObject obj, string value)
        => obj.SetValue(TopicProperty, value);

    public static string GetCustomTopic(DependencyObject obj)
        => (string)obj.GetValue(CustomTopicProperty);

    public static void SetCustomTopic(DependencyObject obj, string value)
        => obj.SetValue(CustomTopicProperty, value);

    /// <summary>
    /// Executed does nothing while this is null. ShowHelpTopic calls it without a null check, so it
    /// must be set before any direct call.
    /// </summary>
    public static HelpInfo? HelpInfo { get; set; }

    public static void ShowHelpTopic(string topicId)
    {
        topicId.ArgumentIsNotNullOrEmpty(@"topicId must not be null or empty", nameof(topicId));

        // "0" is HelpInfo.UnknownTopicId, the ID given for missing or unknown keys, so help stays
        // silent here.
        if (topicId == HelpInfo.UnknownTopicId)
        {
            Trace.TraceInformation("Help disabled for current view");
            return;
        }

        string helpFilePath = HelpInfo.GetHelpPath(topicId);
        if (string.IsNullOrEmpty(helpFilePath))
        {
            Trace.TraceError("Help file path is empty");
            OnHelpTopicNotFound();
            return;
        }

        if (helpFilePath.EndsWith(HelpFileName, StringComparison.InvariantCultureIgnoreCase))
        {
            if (!File.Exists(helpFilePath))
            {
                Trace.TraceError($"Help file does not found: {helpFilePath}");
                OnHelpTopicNotFound();
                return;
            }

            Trace.TraceInformation($"Help file path: {helpFilePath}");

            // The .chm is opened at the topic whose numeric ID is topicId.
            System.Windows.Forms.Help.ShowHelp(null,
                          helpFilePath,
                          HelpNavigator.TopicId,
                          topicId);

            Trace.TraceInformation($"Help shown: topic is {topicId}");
            return;
        }

        if (Uri.TryCreate(helpFilePath, UriKind.Absolute, out Uri? result))
        {
            // Only file URIs are checked for existence. Web URLs are opened without a check.
            if (result.IsFile)
            {
                if (!File.Exists(result.LocalPath))
                {
                    Trace.TraceError($"Offline help does not found: {helpFilePath}");
                    OnHelpTopicNotFound();
                    return;
                }
            }

            Trace.TraceInformation($"Open html help: {helpFilePath}");
            WebBrowserLauncher.OpenInDefaultBrowserAsync(helpFilePath);
            return;
        }

        // A path that is neither a .chm file nor an absolute URI ends here.
        Trace.TraceError($"Help file path is invalid: {helpFilePath}");
        OnHelpTopicNotFound();
    }

    private static void CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        sender.ArgumentIsNotNull(null, nameof(sender));
        sender.ArgumentIsInstanceOfType<FrameworkElement>(null, nameof(sender));

        // This always allows the command once the sender is a FrameworkElement, so F1 is never
        // disabled.
        e.CanExecute = true;
    }

    private static void Executed(object sender, ExecutedRoutedEventArgs e)
    {
        var sourceElement = sender.EnsureArgumentIsInstanceOfType<FrameworkElement>(null, nameof(sender));

        string ownerName = sourceElement.GetType().Name;
        Trace.TraceInformation($"Show help topic request from: {ownerName}");

        if (HelpInfo != null)
        {
            string customTopic = GetCustomTopicValue(sourceElement);

            // A custom topic takes priority. The plain topic is used only when no visible element
            // carries a custom topic.
            if (customTopic.IsNullOrWhiteSpace() || customTopic == HelpInfo.Unknown)
            {
                string topicId = GetTopicIdFromElement(sourceElement);
                ShowHelpTopic(topicId);
            }
            else
            {
                // The requesting element's type name is passed as the item path to the custom
                // topic function.
                string customUriPath = HelpInfo.GetCustomUriPath(customTopic, ownerName);
                Trace.TraceInformation($"Open html help: {customUriPath}");
                WebBrowserLauncher.OpenInDefaultBrowserAsync(customUriPath);
            }

            // The event is handled only when HelpInfo is set. Otherwise routing continues.
            e.Handled = true;
        }
    }

    /// <summary>
    /// Depth-first, pre-order walk. Each element is visited before its children. A child that is
    /// not a FrameworkElement is skipped together with its whole subtree.
    /// </summary>
    private static void WalkFrameworkElementTree(
        FrameworkElement topElement,
        Action<FrameworkElement> treeElementFunc)
    {
        treeElementFunc(topElement);
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(topElement); i++)
        {
            var child = VisualTreeHelper.GetChild(topElement, i) as FrameworkElement;

            if (child != null)
            {
                if (HasChild(child))
                {
                    WalkFrameworkElementTree(child, treeElementFunc);
                }
                else
                {
                    treeElementFunc(child);
                }
            }
        }
    }

    private static string FindTopic(FrameworkElement sender, DependencyProperty property)
    {
        string topic = HelpInfo.Unknown;
        // The search starts from the last element FindVisualParents returns, or from the sender
        // itself when it has no parents. So it can cover far more than the sender's own subtree.
        FrameworkElement prevParent = sender.FindVisualParents<FrameworkElement>().LastOrDefault() ?? sender;

        WalkFrameworkElementTree(
            prevParent,
            currentElement =>
            {
                // Hidden, collapsed or not-yet-visible elements are ignored, even when they carry
                // a topic.
                if (currentElement.Visibility == Visibility.Visible && currentElement.IsVisible)
                {
                    var currentTopic = (string)currentElement.GetValue(property);
                    if (currentTopic != null)
                    {
                        Trace.TraceInformation($"Topic found: {currentTopic}. Overwrites: {topic}");
                        // The last match in walk order wins. For example, a window with "A" and a
                        // visible nested panel with "B" gives "B", since the panel is visited
                        // later.
                        topic = currentTopic;
                    }
                }
            });
        return topic;
    }

    private static bool HasChild(DependencyObject obj) => VisualTreeHelper.GetChildrenCount(obj) != 0;

    private static string GetTopicIdFromElement(FrameworkElement sender)
        => HelpInfo.GetTopicId(GetTopicKey(sender));

    private static string GetTopicKey(FrameworkElement sender) => FindTopic(sender, TopicProperty);

    private static string GetCustomTopicValue(FrameworkElement sender) => FindTopic(sender, CustomTopicProperty);

    private static void OnHelpTopicNotFound()
        => HelpTopicNotFoundEvent(null, EventArgs.Empty);
}
