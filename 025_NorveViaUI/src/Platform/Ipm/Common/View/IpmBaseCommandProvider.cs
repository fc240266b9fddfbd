/*
 * Serves as the scripting bridge that hosted IPM page content calls into; the ComVisible attribute
 * exposes its lowercase public methods to page script through COM. Requests to open pages or
 * aliases are forwarded to the url service or the alias executer, tagged with this provider's
 * ItemName, PurchaseScenario and UrlParameters. Template text is resolved by building a fresh
 * resolver for each call, which layers provider-specific parameters such as ContentId and
 * TrackingId over the shared parameter resolver. The owner sets ContentId, PurchaseScenario,
 * UrlParameters and AccountType before script runs, because later calls read whatever values are
 * current at that moment. The purchase, suppressor and license services are created on first use
 * and shared by all later calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media.Imaging;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Services.DefaultBrowsers;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Platform.Services.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using Entities = NorveVia.UI.Common.Services;

namespace NorveVia.UI.Platform.Ipm.Common.View
{
	/// <summary>
	/// ComVisible makes the public members reachable through COM, and the permission set demand
	/// requires callers to hold full trust.
	/// </summary>
	[ComVisible(true)]
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class IpmBaseCommandProvider : NorveVia.UI.Core.Browser.ScriptingCommands.BaseCommandHandler
	{
		/// <summary>
		/// Serves both as the template token in getProductName ("$ApplicationFullName") and as the
		/// key the substitution core registers. Unlike the other parameter names, it is registered
		/// without lower-casing.
		/// </summary>
		public const string ApplicationNameParameter = "ApplicationFullName";

		public const string MessageBoxItemName = "MessageBox";
		public const string MidTermMessageBoxItemName = "MidTermUpgradeMessageBox";
		public const string MidTermProfileItemName = "MidTermUpgradeProfile";
		public const string MidTermBannerItemName = "MidTermUpgradePromoBanner";
		public const string NewsItemName = "News";
		public const string EndOfLicenseItemName = "EndOfLicense";
		public const string SellScreenItemName = "SellScreen";
		public const string ShareLicenseItemName = "ShareLicense";
		public const string AddDevicesPopupItemName = "ipm.AddDevicesPopup.ExtendOffer";
		public const string ProfileShareLicenseItemName = "ProfileShareLicenseExtendButton";
		public const string UninstallSurveyItemName = "UninstallSurvey";
		/// <summary>
		/// Each injected dependency passes through an argument guard before it is stored. The three
		/// Func factories are wrapped in Lazy, so each service is created at most once, on the
		/// first call that needs it. itemName must not be null or blank.
		/// </summary>
		public IpmBaseCommandProvider(IpmParametrizationService parametrizationService,
			IIpmParamResolver paramResolver,
			IpmProductType ipmProductType,
			IIpmSettings ipmSettings,
			NorveVia.UI.Common.HtmlConverter.IOpenUrlService urlService,
			NorveVia.UI.Core.UiTheme.ICurrentUiThemeProvider uiThemeProvider,
			NorveVia.UI.Common.Ipm.IAliasExecuter aliasExecuter,
			NorveVia.UI.Framework.UiKit.Input.IClipboardService clipboard,
			NorveVia.UI.Core.Agreements.AgreementsManager agreementsManager,
			Func<IPurchaseUrlProvider> purchaseUrlProviderFactory,
			Func<IIpmNotificationsSuppressor> ipmNotificationsSuppressorFactory,
			Func<IInternalLicenseStateProvider> subscriptionStateProvider,
			NorveVia.UI.Core.Browser.IBrowserOptions browserOptions,
			NorveVia.UI.Core.Urls.BaseTemplateUrlResolver templateUrlResolver,
			string itemName)
		{
			_parametrizationService = parametrizationService.EnsureArgumentIsNotNull();
			_paramResolver = paramResolver.EnsureArgumentIsNotNull();
			_urlService = urlService.EnsureArgumentIsNotNull();
			Settings = ipmSettings.EnsureArgumentIsNotNull();
			_aliasExecuter = aliasExecuter.EnsureArgumentIsNotNull();
			_uiThemeProvider = uiThemeProvider.EnsureArgumentIsNotNull();
			_agreementsManager = agreementsManager.EnsureArgumentIsNotNull();
			_browserOptions = browserOptions.EnsureArgumentIsNotNull();
			_templateUrlResolver = templateUrlResolver.EnsureArgumentIsNotNull();
			_clipboard = clipboard.EnsureArgumentIsNotNull();
			ItemName = itemName.EnsureArgumentIsNotNullOrWhiteSpace();
			_purchaseUrlProvider = new Lazy<IPurchaseUrlProvider>(purchaseUrlProviderFactory.EnsureArgumentIsNotNull());
			_ipmNotificationsSuppressor = new Lazy<IIpmNotificationsSuppressor>(ipmNotificationsSuppressorFactory.EnsureArgumentIsNotNull());
			_internalLicenseStateProvider = new Lazy<IInternalLicenseStateProvider>(subscriptionStateProvider.EnsureArgumentIsNotNull());

			// Starts empty rather than null, so disableNotificationSchedule and $ContentId
			// substitution have a value before the owner assigns one.
			ContentId = string.Empty;
			_productType = ipmProductType;
			// Read once from the settings at construction time.
			learnMoreLink = ipmSettings.MoreInfoLink;
		}

		/// <summary>
		/// UrlOpenedEvent fires only after OpenUrl returns Success. OpenedAliasEvent fires before
		/// the alias runs, whatever the outcome.
		/// </summary>
		public event UrlOpenedEventHandler? UrlOpenedEvent;
		public event OpenedAliasEventHandler? OpenedAliasEvent;

		/// <summary>
		/// Defaults to the empty scenario instance. If it is set to null, the guard in OpenUrl
		/// rejects it and the tracking-id resolver cannot read it.
		/// </summary>
		public PurchaseScenario PurchaseScenario { get; set; } = Entities.Purchase.Scenarios.EmptyPurchaseScenario.Instance;

		/// <summary>
		/// Read lazily by the ContentId resolver and by disableNotificationSchedule, so a change
		/// takes effect on their next call.
		/// </summary>
		public string ContentId
		{
			get
			{
				return this._contentId;
			}

			// Every assignment is traced, including repeated ones.
			set
			{
				Trace.TraceInformation($"{this.GetType().Name} contentId={value}");
				this._contentId = value;
			}
		}

		public string PromoContentId
		{
			get
			{
				return _promoContentId;
			}

			set
			{
				Trace.TraceInformation($"{this.GetType().Name} promoContentId={value}");
				this._promoContentId = value;
			}
		}

		public string ItemName { get; private set; }

		/// <summary>
		/// Handed unchanged to the url service on each OpenUrl call; it may be null.
		/// </summary>
		public Dictionary<string, object>? UrlParameters { get; set; }

		/// <summary>
		/// Stays null until the owner sets it, and getSaasAccountType returns it as is.
		/// </summary>
		public string? AccountType { get; set; }

		/// <summary>
		/// Opens the marketing agreement.
		/// </summary>
		public void showMarketingAgreement()
		{
			Trace.TraceInformation("showMarketingAgreement call");
			// closeWindow is chained as a continuation of the returned task, whereas the KSN
			// variant passes closeWindow to the service as a callback.
			_urlService.ShowMarketingAgreement().ContinueOnUi(this.closeWindow);
		}

		/// <summary>
		/// Opens the KSN agreement.
		/// </summary>
		public void showKsnAgreement()
		{
			Trace.TraceInformation("showKsnAgreement call");
			_urlService.ShowKsnAgreement(this.closeWindow);
		}

		/// <summary>
		/// param is JSON object text; a null or blank value yields a null dictionary. Malformed
		/// JSON makes Deserialize throw, and the exception is not caught here. For example,
		/// {"n":3,"s":"a"} becomes n→int 3 and s→string "a".
		/// </summary>
		public UrlNavigationResult openAlias(string url, string param, bool throwOnFailure = true)
		{
			Trace.TraceInformation("openAlias()");

			var serializerOptions = new JsonSerializerOptions()
			{
				WriteIndented = true
			};
			// Without this converter, each value would deserialize as a JsonElement; with it, the
			// alias executer receives plain CLR values.
			serializerOptions.Converters.Add(new ObjectToInferredTypesConverter());
			Dictionary<string, object>? dictionaryParam = param.IsNotNullOrWhiteSpace() ?
				JsonSerializer.Deserialize<Dictionary<string, object>>(param, serializerOptions) :
				null;
			Trace.TraceInformation($"openAlias(), parsed json parameters: [{dictionaryParam.Dump()}]");

			return OpenAlias(url, dictionaryParam, throwOnFailure);
		}

		public bool isTrackingEnabled()
		{
			return _browserOptions.IsPixelTrackingEnabled();
		}

		public string getUserAgreements()
		{
			Trace.TraceInformation("getUserAgreements()");
			return _agreementsManager.GetAllAgreementsStatusJson();
		}

		/// <summary>
		/// Returns the lower-cased theme name only for the dark theme, and an empty string for
		/// every other theme.
		/// </summary>
		public string getCurrentTheme() => GetThemeAttribute();

		public string getTemplateSubstitutionText(string text)
		{
			return this.GetTemplateSubstitutionTextWithParamsCore(text, new Dictionary<string, string>());
		}

		/// <summary>
		/// jsonParams must be a JSON object. Each property value becomes its JsonElement text, so
		/// {"a":1,"b":"x"} gives a="1" and b="x", and a duplicate name keeps its last value.
		/// </summary>
		public string getTemplateSubstitutionTextWithParams(string text, string jsonParams)
		{
			var customParams = new Dictionary<string, string>();
			try
			{
				using JsonDocument doc = JsonDocument.Parse(jsonParams);
				foreach (JsonProperty property in doc.RootElement.EnumerateObject())
				{
					customParams[property.Name] = property.Value.ToString();
				}
			}
			catch (Exception e)
			{
				Trace.TraceMethodError($"Can't parse JSON custom params - {e.Message}", nameof(getTemplateSubstitutionTextWithParams));
			}

			return this.GetTemplateSubstitutionTextWithParamsCore(text, customParams);
		}

		/// <summary>
		/// Virtual so derived providers can intercept script navigation; openWindow's fallback also
		/// goes through it.
		/// </summary>
		public virtual UrlNavigationResult openUrl(string url)
		{
			return this.OpenUrl(url);
		}

		public void openHelp(object topicId)
		{
			// A null topic is ignored; any other object is passed to help as its string form.
			if (topicId == null) return;
			HelpProvider.ShowHelpTopic(topicId.ToString());
		}

		/// <summary>
		/// Opens product popup in Marketplace.
		/// </summary>
		/// <returns>The navigation result.</returns>
		public UrlNavigationResult openMarketplaceProductPopup()
		{
			// A symbolic page name, not an address, is handed to the url service, as in
			// openApplicationPage and activateProduct.
			return OpenUrl("MarketplaceProductPopup");
		}

		/// <summary>
		/// Opens the application page.
		/// </summary>
		/// <param name="page">The page.</param>
		/// <returns>The navigation result.</returns>
		public UrlNavigationResult openApplicationPage(string page)
		{
			Trace.TraceInformation($"Open application page: {page}");
			return this.OpenUrl(page);
		}

		/// <summary>
		/// Opens product activation page.
		/// </summary>
		/// <returns>The navigation result.</returns>
		public UrlNavigationResult activateProduct()
		{
			Trace.TraceInformation("Start product activation");
			return OpenUrl("ActivateProduct");
		}

		/// <summary>
		/// IPM content is loaded.
		/// </summary>
		public void contentLoaded()
		{
		}

		/// <summary>
		/// IPM content is failed.
		/// </summary>
		public void contentFailed()
		{
		}

		/// <summary>
		/// Gets the product services.
		/// </summary>
		/// <returns>Product services.</returns>
		public object getProductServices()
		{
			// Returns this same provider, so script reaches these methods through the returned
			// object too.
			return this;
		}

		/// <summary>
		/// Opens the window.
		/// </summary>
		/// <param name="url">The URL.</param>
		/// <param name="cx">The width.</param>
		/// <param name="cy">The height.</param>
		public void openWindow(string url, int cx, int cy)
		{
			// First tries a framed browser window of cx by cy. When OpenFrame reports false, it
			// falls back to the virtual openUrl. Exceptions are processed and swallowed, so script
			// never sees them.
			try
			{
				var launcher = new BrowserFrameLauncher(e => e.ProcessExceptionInService());
				if (!launcher.OpenFrame(url, cx, cy))
				{
					this.openUrl(url);
				}
			}
			catch (Exception e)
			{
				e.ProcessExceptionInService("can open url");
			}
		}

		/// <summary>
		/// Gets the name of the product.
		/// </summary>
		/// <returns>The name.</returns>
		public string getProductName()
		{
			// Resolves through the custom ApplicationFullName resolver and yields an empty string
			// when the shared resolver has no string value.
			return this.getTemplateSubstitutionText("$" + ApplicationNameParameter);
		}

		/// <summary>
		/// Gets the type of the product.
		/// </summary>
		/// <returns>The type.</returns>
		public string getProductType()
		{
			// Maps the enum to short product codes; any value not listed yields "unknown".
			return _productType switch
			{
				IpmProductType.DaldarioSmallOfficeSecurityForPersonalComputer => "ksospc",
				IpmProductType.DaldarioSmallOfficeSecurityForFileServer => "ksosfs",
				IpmProductType.DaldarioFreeAntiVirus => "kfa",
				IpmProductType.DaldarioAntiVirus => "kav",
				IpmProductType.DaldarioInternetSecurity => "kis",
				IpmProductType.DaldarioPure => "pure",
				IpmProductType.DaldarioSecurity => "ksc",
				_ => "unknown",
			};
		}

		/// <summary>
		/// Gets the type of the license.
		/// </summary>
		/// <returns>The type.</returns>
		public string getLicenseType()
		{
			// "$KeyType" has no custom override, so it comes straight from the shared resolver via
			// ParametrizeString.
			return this.getTemplateSubstitutionText("$KeyType");
		}

		/// <summary>
		/// Never throws: a blank key gives "invalid key" and any lookup exception gives "invalid
		/// value".
		/// </summary>
		public string getLoc(string key)
		{
			if (string.IsNullOrWhiteSpace(key))
				return "invalid key";
			try
			{
				return LocalizedResourcesProvider.GetResourceString(key);
			}
			catch (Exception)
			{
				return "invalid value";
			}
		}

		/// <summary>
		/// Get SaaSAccountType
		/// </summary>
		/// <returns>SaaSAccountType</returns>
		public string getSaasAccountType()
		{
			return this.AccountType;
		}

		/// <summary>
		/// Asks the purchase provider for the purchase action of item "ipm". GetType here is the
		/// action's own member returning a link type, not Object.GetType, and only the Invoke link
		/// type counts as renewable.
		/// </summary>
		public bool CouldRenewLicense()
		{
			var purchaseParams = new PurchaseActionParams()
			{
				ActionType = PurchaseAction.Purchase,
				ActionItem = "ipm"
			};

			var buyAction = this._purchaseUrlProvider.Value.GetPurchaseAction(purchaseParams);
			var buttonType = buyAction.GetType();

			Trace.TraceInformation($"Buy button type={buttonType}");

			return buttonType == PurchaseLinkType.Invoke;
		}

		/// <summary>
		/// Gets the IPM image in the Base64 format.
		/// </summary>
		/// <param name="imageName">The name of the image.</param>
		/// <returns>The Base64 string.</returns>
		public string? getIpmBase64(string imageName)
		{
			// This one image name returns a fixed marker string instead of image data.
			if (imageName == "check_ksn_agreement_api_e")
			{
				return "ksn_approval_e";
			}

			var strVal = this.GetIpmImageBase64(imageName);
			// Wraps the Base64 text in a PNG data URI prefix; a missing image gives null instead.
			return strVal == null ? null : "data:image/png;base64, " + strVal;
		}

		/// <summary>
		/// Disables the notification schedule for this IPM content.
		/// </summary>
		public virtual void disableNotificationSchedule()
		{
			Trace.TraceInformation($"Disable ipm notification {_contentId}");
			// Suppresses the current ContentId, which is an empty string if the owner never set
			// one.
			this._ipmNotificationsSuppressor.Value.NeverShowAgain(this._contentId);
		}

		/// <summary>
		/// Copies the specified text to clipboard.
		/// </summary>
		/// <param name="str">text for copying.</param>
		public void copyToClipboard(string str)
		{
			// Runs in two stages: template parameters are substituted first, then every http or
			// https URL is rewritten by the template url resolver. If either stage fails, the text
			// from the previous stage is kept.
			Trace.TraceMethodStart($"initial text: '{str}'", "copyToClipboard");
			var textToBeCopied = this.getTemplateSubstitutionText(str);
			Trace.TraceMethodInfo($"text after template substitution: '{textToBeCopied}'", "copyToClipboard");

			textToBeCopied = this.ParametrizeUrls(textToBeCopied);
			Trace.TraceMethodInfo($"text after urls params substitution: '{textToBeCopied}'", "copyToClipboard");

			this.CopyToClipboardImpl(textToBeCopied);
		}

		/// <summary>
		/// Exposes the raw enum number to script; getProductType gives the string code instead.
		/// </summary>
		public int productType => (int)this._productType;
		public string? learnMoreLink { get; private set; }

		/// <summary>
		/// A single static tracer shared by every provider instance and subclass.
		/// </summary>
		protected static readonly NorveVia.UI.Framework.Log.ComponentTracer Trace = NorveVia.UI.Framework.Log.ComponentTracer.Get("Ipm");

		/// <summary>
		/// Protected so derived providers can read the IPM settings.
		/// </summary>
		protected readonly IIpmSettings Settings;

		/// <summary>
		/// Parameter keys for the custom resolver. The first three are registered lower-cased,
		/// while SubscriptionState is registered as written.
		/// </summary>
		private static readonly string ContentIdName = "ContentId";
		private static readonly string TrackingIdName = "TrackingId";
		private static readonly string HardwareIdName = "HardwareId";
		private static readonly string SubscriptionState = "SubscriptionState";
		private static readonly string SubscriptionSoftCancelledLabel = "SubscriptionStateCancelledSoftActive";

		/// <summary>
		/// The event is raised before execution. With throwOnFailure, ExecuteAlias failures
		/// propagate to the caller and Success is returned otherwise; without it, TryExecuteAlias's
		/// own result is returned.
		/// </summary>
		protected virtual UrlNavigationResult OpenAlias(string url, Dictionary<string, object>? param, bool throwOnFailure = true)
		{
			this.OpenedAliasEvent?.Invoke(this, new OpenedAliasEventArgs(url, param));
			if (throwOnFailure)
			{
				this._aliasExecuter.ExecuteAlias(url, this.ItemName, this.PurchaseScenario, param);
				return UrlNavigationResult.Success;
			}
			else
			{
				return this._aliasExecuter.TryExecuteAlias(url, this.ItemName, this.PurchaseScenario, param);
			}
		}

		/// <summary>
		/// Called after an url successfully opened.
		/// </summary>
		/// <param name="url">The URL.</param>
		protected virtual void UrlOpened(string url)
		{
		}

		/// <summary>
		/// Builds a new resolver per call around _paramResolver, so overrides never leak between
		/// calls. Built-in overrides are registered first and script-supplied custom parameters
		/// after them. Any exception returns the input text unchanged.
		/// </summary>
		private string GetTemplateSubstitutionTextWithParamsCore(string text, Dictionary<string, string> customParams)
		{
			Trace.TraceInformation($"Try to resolve from ipm base command provider: {text}, has custom params: {customParams.Count != 0}");

			try
			{
				var customIpmParamResolver = new CustomIpmParamResolver(_paramResolver);
				customIpmParamResolver.AddCustomResolveForParameter(TrackingIdName.ToLowerInvariant(), () =>
				{
					Trace.TraceInformation("Try to get tracking parameter");
					if (this.PurchaseScenario.CustomTrackingId.HasValue)
					{
						// "D" formats the GUID in the hyphenated 8-4-4-4-12 digit form.
						var trackingId = this.PurchaseScenario.CustomTrackingId.Value.ToString(("D"));
						Trace.TraceInformation($"Ipm content sets  trackingId: {trackingId}");
						return trackingId;
					}

					// With no custom tracking id on the scenario, the parameter resolves to an
					// empty string.
					return string.Empty;
				});

				customIpmParamResolver.AddCustomResolveForParameter(ContentIdName.ToLowerInvariant(), () =>
				{
					Trace.TraceInformation($"Parametrize ipm content id: {ContentId}");
					return this.ContentId;
				});

				customIpmParamResolver.AddCustomResolveForParameter(HardwareIdName.ToLowerInvariant(), () =>
				{
					// Normalizes the hardware id: any GUID text Guid.TryParse accepts is
					// re-emitted in "D" form, while null or unparseable values give an empty
					// string and an error trace.
					var hwidString = this._paramResolver.Resolve(HardwareIdName.ToLowerInvariant())?.ToString();
					if (Guid.TryParse(hwidString, out var hwid))
					{
						return hwid.ToString("D");
					}
					else
					{
						Trace.TraceError($"Can't parse hardware id guid {hwidString}");
						return string.Empty;
					}
				});

				customIpmParamResolver.AddCustomResolveForParameter(ApplicationNameParameter, () =>
				{
					Trace.TraceInformation("Custom param resolver called for parameter ApplicationFullName");
					var applicationName = this._paramResolver.Resolve(IpmBaseCommandProvider.ApplicationNameParameter) as string;
					return applicationName ?? string.Empty;
				});

				customIpmParamResolver.AddCustomResolveForParameter(SubscriptionState, () =>
				{
					Trace.TraceInformation($"Custom param resolver called for parameter {SubscriptionState}");
					// For a soft-cancelled subscription, the label key is itself parametrized
					// through this same custom resolver, so the label can reference any of these
					// overrides.
					if (_internalLicenseStateProvider.Value.IsSoftCancelledSubscription)
					{
						return _parametrizationService.ParametrizeString(SubscriptionSoftCancelledLabel, customIpmParamResolver);
					}

					// Otherwise the shared resolver's value is used, or an empty string if that
					// value is not a string.
					return this._paramResolver.Resolve(SubscriptionState) as string ?? string.Empty;
				});

				foreach ((string paramName, string value) in customParams)
				{
					Trace.TraceInformation($"Add custom param {paramName}: {value}");
					// Each lambda captures its own iteration's value, so every parameter returns
					// its own string.
					customIpmParamResolver.AddCustomResolveForParameter(paramName, () => value);
				}

				return this._parametrizationService.ParametrizeString(text, customIpmParamResolver);
			}
			catch (Exception exception)
			{
				Trace.TraceError($"Can't get substitution for - {text}, exception - {exception.Message}");
				return text;
			}
		}

		private string GetThemeAttribute()
		{
			return _uiThemeProvider.CurrentUiTheme == NorveVia.UI.Core.UiTheme.ProductUiTheme.Dark ? _uiThemeProvider.CurrentUiTheme.ToString().ToLowerInvariant() : String.Empty;
		}

		/// <summary>
		/// A missing image yields null, which getIpmBase64 passes back to script as null.
		/// </summary>
		private string? GetIpmImageBase64(string imageName)
		{
			var bmpImg = LocalizedResourcesProvider.GetImage(imageName, "Ipm");
			if (bmpImg == null)
			{
				Trace.TraceInformation($"Failed to get full path to image {imageName}");
				return null;
			}

			var bmpImgBytes = ToPngByteArray(bmpImg);
			return Convert.ToBase64String(bmpImgBytes);
		}

		/// <summary>
		/// A null source yields an empty array. Otherwise a single-frame PNG is encoded into memory
		/// and returned as bytes.
		/// </summary>
		internal static byte[] ToPngByteArray(BitmapSource? bitmapSource)
		{
			if (bitmapSource == null)
			{
				return new byte[0];
			}

			var encoder = new PngBitmapEncoder();
			encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
			using var stream = new MemoryStream();
			encoder.Save(stream);
			return stream.ToArray();
		}

		private UrlNavigationResult OpenUrl(string url)
		{
			// Rejects a null PurchaseScenario before any navigation is attempted.
			Guard.IsNotNull(this.PurchaseScenario, "PurchaseScenario", "PurchaseScenario");

			UrlNavigationResult result = _urlService.OpenUrl(url, this.ItemName, this.PurchaseScenario, this.UrlParameters);
			// Only Success raises UrlOpenedEvent and then the UrlOpened hook, in that order.
			if (result == UrlNavigationResult.Success)
			{
				this.UrlOpenedEvent?.Invoke(this, new UrlOpenedEventArgs(url));
				this.UrlOpened(url);
			}

			return result;
		}

		/// <summary>
		/// Matches http or https (case-insensitively) up to the first whitespace or apostrophe, so
		/// a URL inside single quotes is captured without its closing quote.
		/// </summary>
		private const string IpmUrlPattern = @"https?://[^\s']+";

		private string ParametrizeUrls(string text)
		{
			try
			{
				// Each match is replaced by the callback's result; a failure anywhere in the
				// replace returns the text unchanged.
				return Regex.Replace(text, IpmUrlPattern, ResolveRegexUrl, RegexOptions.IgnoreCase);
			}
			catch (Exception e)
			{
				Trace.TraceError($"Can't replace ulrs in {text}, exception: {e.Message}");
				return text;
			}
		}

		private string ResolveRegexUrl(Match match)
		{
			try
			{
				// The item name is passed so URLs are resolved for this provider's item; on
				// failure, the original matched URL is kept.
				return this._templateUrlResolver.ResolveUrl(match.Value, this.ItemName);
			}
			catch (Exception e)
			{
				e.TraceExceptionSuppressed("Can't resolve from url " + match.Value);
				return match.Value;
			}
		}

		private void CopyToClipboardImpl(string text)
		{
			this._clipboard.SetText(text);
		}

		private readonly NorveVia.UI.Core.Agreements.AgreementsManager _agreementsManager;
		private NorveVia.UI.Platform.Ipm.Services.IpmProductType _productType;
		private readonly NorveVia.UI.Common.Ipm.IAliasExecuter _aliasExecuter;
		private readonly NorveVia.UI.Common.HtmlConverter.IOpenUrlService _urlService;
		private readonly NorveVia.UI.Core.UiTheme.ICurrentUiThemeProvider _uiThemeProvider;
		private readonly NorveVia.UI.Platform.Ipm.Services.IpmParametrizationService _parametrizationService;
		private readonly NorveVia.UI.Core.Shared.Ipm.IIpmParamResolver _paramResolver;
		private readonly NorveVia.UI.Framework.UiKit.Input.IClipboardService _clipboard;
		private readonly Lazy<NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseUrlProvider> _purchaseUrlProvider;
		private readonly Lazy<NorveVia.Platform.NativeInterop.Eka.Bl.IIpmNotificationsSuppressor> _ipmNotificationsSuppressor;
		private readonly Lazy<NorveVia.UI.Platform.Services.Licensing.IInternalLicenseStateProvider> _internalLicenseStateProvider;
		private readonly NorveVia.UI.Core.Browser.IBrowserOptions _browserOptions;
		private readonly NorveVia.UI.Core.Urls.BaseTemplateUrlResolver _templateUrlResolver;
		private string _contentId;
		private string _promoContentId;

		/// <summary>
		/// Turns JSON tokens into CLR values for alias parameters. Numbers take the first type that
		/// fits, in the order int, uint, long, ulong, double: 5 becomes int, 3000000000 becomes
		/// uint, -3000000000 becomes long and 1.5 becomes double. Strings that TryGetDateTime
		/// accepts become DateTime.
		/// </summary>
		private sealed class ObjectToInferredTypesConverter : JsonConverter<object>
		{
			public override object? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
			{
				switch (reader.TokenType)
				{
					case JsonTokenType.True:
						return true;
					case JsonTokenType.False:
						return false;
					case JsonTokenType.Number:
						if (reader.TryGetInt32(out int intValue))
						{
							return intValue;
						}

						if (reader.TryGetUInt32(out uint uintValue))
						{
							return uintValue;
						}

						if (reader.TryGetInt64(out long longValue))
						{
							return longValue;
						}

						if (reader.TryGetUInt64(out ulong ulongValue))
						{
							return ulongValue;
						}

						return reader.GetDouble();
					case JsonTokenType.String:
						if (reader.TryGetDateTime(out DateTime dateValue))
						{
							return dateValue;
						}

						return reader.GetString();
					default:
						// Objects, arrays and other tokens are returned as a JsonElement holding
						// the whole value.
						return this.GetJsonRootElement(ref reader);
				}
			}
			/// <summary>
			/// Serializes using the value's runtime type, so CLR values read by Read are written
			/// back as their natural JSON.
			/// </summary>
			public override void Write(Utf8JsonWriter writer, object objectToWrite, JsonSerializerOptions options) =>
				JsonSerializer.Serialize(writer, objectToWrite, objectToWrite.GetType(), options);

			private JsonElement GetJsonRootElement(ref Utf8JsonReader reader)
			{
				using var json = JsonDocument.ParseValue(ref reader);
				// Clone is needed because the document is disposed at the end of this method; the
				// clone remains valid after that.
				return json.RootElement.Clone();
			}
		}
	}
}
