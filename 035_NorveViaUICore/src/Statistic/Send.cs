namespace NorveVia.UI.Core.Statistic;

/// <summary>
/// How a statistic is sent. Automatically is the default value, 0.
/// ManualShow leaves the shown (navigation) events to the view model, ManualClick its clicks,
/// ManualAll both. The other names are the callers' names for these four values: the statistics
/// handlers test Window/Disable as ManualAll, Always/ShownOnly as ManualClick, Page/DismissedOnly as
/// ManualShow. A name that tells what is still sent by itself ("...Only", Click, Shown) keeps that part
/// automatic; names of a single occasion (Once, OnRequest, Never, Manually) leave all to the view model.
/// </summary>
public enum Send
{
    Automatically,
    ManualAll,
    ManualShow,
    ManualClick,

    // Everything is sent automatically.
    Auto = Automatically, Default = Automatically, Yes = Automatically, True = Automatically, All = Automatically,
    Both = Automatically, ShowAndClick = Automatically, AllChanges = Automatically, AllCommands = Automatically,
    Interactions = Automatically, Usage = Automatically, Atomic = Automatically, DistributiveAlways = Automatically,
    Platform = Automatically, ForActiveBuildsOnly = Automatically, PropertyValue = Automatically,
    EventOnly = Automatically, Enum = Automatically, Ucp = Automatically, Desktop = Automatically,
    SystemTray = Automatically, Read = Automatically, Rarely = Automatically,

    // Nothing is sent automatically: the view model sends what it needs.
    Window = ManualAll, Disable = ManualAll, Never = ManualAll, Manually = ManualAll, OnDemand = ManualAll,
    OnRequest = ManualAll, OnDirectInvoke = ManualAll, OnFail = ManualAll, Once = ManualAll, OnlyOnce = ManualAll,
    OneTime = ManualAll, DeclaredOnly = ManualAll, IfOpenedAfterArrivalFromExternalClick = ManualAll,
    OnNavigationIfUserInteraction = ManualAll,

    // Clicks (and closing) are sent automatically, shown events by the view model.
    Page = ManualShow, DismissedOnly = ManualShow, Click = ManualShow, Clicked = ManualShow, OnClick = ManualShow,
    OnClicked = ManualShow, ButtonClick = ManualShow, Press = ManualShow, ClickEventsOnly = ManualShow,
    OnCommand = ManualShow, OnExecute = ManualShow, OnClose = ManualShow, OnClosed = ManualShow,
    OnActivate = ManualShow, OnEachActivation = ManualShow, OnOpen = ManualShow, OnlyGridAction = ManualShow,
    OnlyInImpression = ManualShow,

    // Shown events are sent automatically, clicks by the view model.
    Always = ManualClick, ShownOnly = ManualClick, Shown = ManualClick, Show = ManualClick, Screen = ManualClick,
    Popup = ManualClick, OnShowAndClose = ManualClick
}
