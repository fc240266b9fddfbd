/*
 * Drives a profile panel that shows retail-to-subscription content from an IPM content provider.
 * Activate subscribes to ContentChanged and loads content at once, and Deactivate unsubscribes.
 * Each load fetches content on a single-slot scheduler and sends a shown statistic when the
 * content id changes. It then stores the content in _ipmContent and, on the UI thread, fills the
 * bound properties via dej and sets HasContent. Opening the URL creates a purchase scenario
 * carrying the content id, and click statistics carry the same id when it parses as a Guid.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Common.Services.Purchase.Scenarioi;
using NorveVia.Kis.UI.Extensions;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Attributes;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Ipm.Services;

namespace NorveVia.Kis.UI.Licensing.ViewModel;

[UiEventStatistics(Send = Send.OneTime)]
public sealed class RetailToSubscriptionProfilePanelViewModel : BaseViewModel, IActivationAware, IUiEventModifierForClick
{
    /// <summary>
    /// Passed to the open URL service as the item name for this panel's link.
    /// </summary>
    public const string RetailtoSubscriptionProfileItemName = "RetailtoSubscriptionProfile";
    private readonly NavigateCommand _openUrlCommand;
    private readonly IpmContentProvider<RetailToSubscription> _ipmContentProvider;
    private readonly UiEventIpmStatisticsSender _uiEventIpmStatisticsSender;
    private readonly IOpenUrlService _openUrlService;
    private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
    private string _buttonUri;
    private string _iconUri;

    private ImageSource _productIcon;
    /// <summary>
    /// Last fetched content, written inside the scheduler task and read by OpenUrl and the click
    /// modifier to get the content id.
    /// </summary>
    private Option<RetailToSubscription> _ipmContent = Option.None<RetailToSubscription>();
    private string _description;
    private string _title;
    private string _buttonName;
    private bool _hasContent;

    public RetailToSubscriptionProfilePanelViewModel(
        IpmContentProvider<RetailToSubscription> ipmContentProvider, 
        IOpenUrlService openUrlService, 
        UiEventIpmStatisticsSender uiEventIpmStatisticsSender,
        PurchaseScenarioHolder purchaseScenarioHolder) : base("RetailToSubscriptionProfilePanel")
    {
        _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService);
        _ipmContentProvider = Guard.EnsureArgumentIsNotNull(ipmContentProvider);
        _uiEventIpmStatisticsSender = Guard.EnsureArgumentIsNotNull(uiEventIpmStatisticsSender);
        _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);

        // Can-execute depends on ButtonUri, whose setter calls RaiseCanExecuteChanged so the
        // button state follows new content.
        _openUrlCommand = new NavigateCommand(OpenUrl, () => !string.IsNullOrEmpty(ButtonUri), () => true);
        
    }

    public string ButtonName
    {
        get => _buttonName;
        private set => SetProperty(ref _buttonName, value, nameof(ButtonName));
    }

    public string Description
    {
        get => _description;
        private set => SetProperty(ref _description, value, nameof(Description));
    }

    public string Title
    {
        get => _title;
        private set => SetProperty(ref _title, value, nameof(Title));
    }

    public ImageSource ProductIcon
    {
        get => _productIcon;
        private set => SetProperty(ref _productIcon, value, nameof(ProductIcon));
    }
    
    public string ButtonUri
    {
        get => _buttonUri;
        private set => SetProperty(ref _buttonUri, value, _openUrlCommand.RaiseCanExecuteChanged, nameof(ButtonUri));
    }

    public string IconUri
    {
        get => _iconUri;
        set => SetProperty(ref _iconUri, value, nameof(IconUri));
    }
    
    public bool HasContent
    {
        get => _hasContent;
        private set
        {
            // Copied into value2 so the logging callback reports the value that was assigned.
            bool value2 = value;
            SetProperty(ref _hasContent, value2, delegate
            {
                Tracer.TraceInformation($"Update {"HasContent"} property to {value2}.");
            }, "HasContent");
        }
    }

    public ICommand OpenUrlCommand => _openUrlCommand;
    
    public void Activate()
    {
        _ipmContentProvider.ContentChanged += OnIpmContentChanged;
        // Loads current content right away instead of waiting for the first ContentChanged. The
        // defaulted sender and args allow this direct call.
        OnIpmContentChanged();
    }

    public void Deactivate()
    {
        _ipmContentProvider.ContentChanged -= OnIpmContentChanged;
    }

    private void OpenUrl()
    {
        Tracer.TraceInformation($"Open the browser at address {ButtonUri}");
        if (!string.IsNullOrEmpty(ButtonUri))
        {
            var purchaseScenarioName = $"RetailtoSubscription.Optional.Profile";

            var ipmContentId = _ipmContent
                .Lift(content => ((CustomizableItem)content).ContentId);

            _purchaseScenarioHolder.CreateScenario(purchaseScenarioName)
                .AddViewTag("RetailtoSubscriptionOptionalProfilePage")
                .AddIpmContent<RetailToSubscription>(Guid.Parse(ipmContentId.Value).ToString());

            _openUrlService.OpenUrl(ButtonUri, RetailtoSubscriptionProfileItemName, _purchaseScenarioHolder.CurrentScenario);
        }
    } 
       
    void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder)
    {
        var ipmContentId = _ipmContent
            .Lift(content => ((CustomizableItem)content).ContentId);

        // With TryParse, an absent or non-Guid content id leaves the click event without IPM data.
        if (Guid.TryParse(ipmContentId.Value, out var contentId))
        {
            builder.SetData(new UiStatisticsIpmData
            {
                ContentID = contentId
            });
        }
    }

    private void OnIpmContentChanged(object sender = null, EventArgs args = null)
    {
        // The fetch runs in the background, and the continuation updates bound properties on the
        // dispatcher at Normal priority. HasContent tracks whether the fetch returned content.
        OnIpmContentChangedAsync()
            .ContinueOnUi(ipmContent =>
            {
                ipmContent.Do(dej);

                HasContent = ipmContent.HasValue;
            }, DispatcherPriority.Normal, true);
    }

    private Task<Option<RetailToSubscription>> OnIpmContentChangedAsync()
    {
        // HideScheduler makes tasks started inside this body see the default scheduler rather than
        // _exclusiveScheduler.
        return Task.Factory.StartNew(() =>
        {
            Tracer.TraceInformation("Update retail to subscription panel");

            var ipmContent = _ipmContentProvider.GetContent();

            // A shown statistic is sent only when the new content id differs from the stored one,
            // so re-fetching the same content reports nothing new. The first fetch, with nothing
            // stored, sends one.
            ipmContent
                .If(content => !_ipmContent.Lift(oldContent => ((CustomizableItem)oldContent).ContentId)
                                .Equals(Option.FromReference(((CustomizableItem)content).ContentId)))
                .Do(SendShowStatistics);

            _ipmContent = ipmContent;
            return ipmContent;
        }, CancellationToken.None, TaskCreationOptions.HideScheduler, _exclusiveScheduler);
    }

    private void SendShowStatistics(RetailToSubscription ipmContent)
    {
        // A null or empty ContentId is logged and skipped. Otherwise the send is posted to the UI
        // thread through InUiAsync.
        if (string.IsNullOrEmpty(((CustomizableItem)ipmContent)?.ContentId))
        {
            Tracer.TraceInformation($"SendShowStatistics skipped because ContentId is empty ipmContent={ipmContent.Dump()}");
        }
        else
        {
            InUiAsync(() => _uiEventIpmStatisticsSender.SendShownStatistic(this, ((CustomizableItem)ipmContent).ContentId, EventGroup.Network));
        }
    }

    /// <summary>
    /// The concurrency limit of one makes overlapping ContentChanged loads run one after another,
    /// so the compare-and-store of _ipmContent does not interleave.
    /// </summary>
    private readonly LimitedTaskScheduler _exclusiveScheduler = new(1);
    
    /// <summary>
    /// The three text helpers return the IPM text when it is non-empty and otherwise a localized
    /// default resource. For example, a null title yields the RetailToSubscription_DefaultTitle
    /// string.
    /// </summary>
    internal static string dek(string title)
    {
        return !string.IsNullOrEmpty(title)
            ? title
            : LocalizedResourcesProvider.GetResourceString("RetailToSubscription_DefaultTitle", "Account");
    }
    internal static string del(string buttonName)
    {
        return string.IsNullOrEmpty(buttonName)
            ? LocalizedResourcesProvider.GetResourceString("RetailToSubscription_DefaultButtonName", "Account")
            : buttonName;
    }
    internal static string dem(string description)
    {
        return string.IsNullOrEmpty(description)
            ? LocalizedResourcesProvider.GetResourceString("RetailToSubscription_DefaultDescription", "Account")
            : description;
    }
    /// <summary>
    /// Returns null for a null or empty uri, or when ImageProvider gives no image, leaving the
    /// panel without an icon.
    /// </summary>
    internal static ImageSource den(string iconUri = null)
    {
        if (!string.IsNullOrEmpty(iconUri))
        {
            var image = ImageProvider.GetImage(iconUri);
            if (image != null)
            {
                return image;
            }
        }

        return null;
    }
    
    /// <summary>
    /// Copies the user profile fields into the bound properties. If GetUserProfile returns null,
    /// IconUri and ProductIcon become null and the texts fall back to their localized defaults.
    /// </summary>
    private void dej(RetailToSubscription retailToSubscription)
    {
        Tracer.TraceInformation("Update Ipm RetailToSubscription content.");

        ButtonUri = retailToSubscription.ButtonUri;
        var userProfile = RetailToSubscriptionExtensions.GetUserProfile(retailToSubscription);
        IconUri = userProfile?.IconUri;
        ButtonName = del(userProfile?.AcceptButtonName);
        Description = dem(userProfile?.Description);
        ProductIcon = den(userProfile?.IconUri);
        Title = dek(userProfile?.Title);
    }
}
