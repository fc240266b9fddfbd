/*
 * Picks the AI-usage provider that matches a UI object's type and returns that provider's answer.
 * The constructor requires all ten providers and keeps no other state. UseAi tests the types in a
 * fixed order and the first match decides. Scam-protection feature view models are reduced to
 * their FeatureType, the AI scam-protection panel is always true, and anything unmatched returns
 * false.
 */
using NorveVia.Kis.UI.AIScamProtection;
using NorveVia.Kis.UI.AIScamProtection.ViewModel;
using NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Onboarding.Messages.PromoMessage;
using NorveVia.Kis.UI.Search.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.UI.Scan.ViewModel;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.AiUsage;

namespace NorveVia.Kis.UI.Services.AiUsage;

public sealed class AiUsageProvidersController : IAiUsageProvidersController
{
	private readonly TileViewModelAiUsageProvider _tileViewModelAiUsageProvider;

	private readonly NavigationItemAiUsageProvider _navigationItemAiUsageProvider;

	private readonly FeatureCardTileTypeAiUsageProvider _featureCardTileTypeAiUsageProvider;

	private readonly SettingsTileViewModelAiUsageProvider _settingsTileViewModelAiUsageProvider;

	private readonly SettingsTileAiUsageProvider _settingsTileAiUsageProvider;

	private readonly SearchResultViewModelAiUsageProvider _searchResultViewModelAiUsageProvider;

	private readonly ScanTaskViewModelAiUsageProvider _scanTaskViewModelAiUsageProvider;

	private readonly PromoMessageItemAiUsageProvider _promoMessageItemAiUsageProvider;

	private readonly ActionTileViewModelAiUsageProvider _actionTileViewModelAiUsageProvider;

	private readonly ScamProtectionFeatureAiUsageProvider _scamProtectionFeaturesAiUsageProvider;

	public AiUsageProvidersController(TileViewModelAiUsageProvider tileViewModelAiUsageProvider, NavigationItemAiUsageProvider navigationItemAiUsageProvider, FeatureCardTileTypeAiUsageProvider featureCardTileTypeAiUsageProvider, SettingsTileViewModelAiUsageProvider settingsTileViewModelAiUsageProvider, SettingsTileAiUsageProvider settingsTileAiUsageProvider, SearchResultViewModelAiUsageProvider searchResultViewModelAiUsageProvider, ScanTaskViewModelAiUsageProvider scanTaskViewModelAiUsageProvider, PromoMessageItemAiUsageProvider promoMessageItemAiUsageProvider, ActionTileViewModelAiUsageProvider actionTileViewModelAiUsageProvider, ScamProtectionFeatureAiUsageProvider scamProtectionFeaturesAiUsageProvider)
	{
		_tileViewModelAiUsageProvider = Guard.EnsureArgumentIsNotNull(tileViewModelAiUsageProvider, null, "tileViewModelAiUsageProvider");
		_navigationItemAiUsageProvider = Guard.EnsureArgumentIsNotNull(navigationItemAiUsageProvider, null, "navigationItemAiUsageProvider");
		_featureCardTileTypeAiUsageProvider = Guard.EnsureArgumentIsNotNull(featureCardTileTypeAiUsageProvider, null, "featureCardTileTypeAiUsageProvider");
		_settingsTileViewModelAiUsageProvider = Guard.EnsureArgumentIsNotNull(settingsTileViewModelAiUsageProvider, null, "settingsTileViewModelAiUsageProvider");
		_settingsTileAiUsageProvider = Guard.EnsureArgumentIsNotNull(settingsTileAiUsageProvider, null, "settingsTileAiUsageProvider");
		_searchResultViewModelAiUsageProvider = Guard.EnsureArgumentIsNotNull(searchResultViewModelAiUsageProvider, null, "searchResultViewModelAiUsageProvider");
		_scanTaskViewModelAiUsageProvider = Guard.EnsureArgumentIsNotNull(scanTaskViewModelAiUsageProvider, null, "scanTaskViewModelAiUsageProvider");
		_promoMessageItemAiUsageProvider = Guard.EnsureArgumentIsNotNull(promoMessageItemAiUsageProvider, null, "promoMessageItemAiUsageProvider");
		_actionTileViewModelAiUsageProvider = Guard.EnsureArgumentIsNotNull(actionTileViewModelAiUsageProvider, null, "actionTileViewModelAiUsageProvider");
		_scamProtectionFeaturesAiUsageProvider = Guard.EnsureArgumentIsNotNull(scamProtectionFeaturesAiUsageProvider, null, "scamProtectionFeaturesAiUsageProvider");
	}

	/// <summary>
	/// Branch order matters: if an object fits more than one type, the earlier branch wins, so
	/// moving a branch can change the result. A null argument matches no branch and returns false.
	/// </summary>
	public bool UseAi(object contextObject)
	{
		TileViewModelBase tileViewModelBase = contextObject as TileViewModelBase;
		if (tileViewModelBase != null)
		{
			return _tileViewModelAiUsageProvider.UseAi(tileViewModelBase);
		}
		if (contextObject is NavigationItemBase contextObject2)
		{
			return _navigationItemAiUsageProvider.UseAi(contextObject2);
		}
		if (contextObject is FeatureCardTileType contextObject3)
		{
			return _featureCardTileTypeAiUsageProvider.UseAi(contextObject3);
		}
		if (contextObject is SettingsTileViewModel contextObject4)
		{
			// This branch and the SettingsTile branch below end in the same tile list, because the
			// view-model provider forwards its SettingsType to SettingsTileAiUsageProvider.
			return _settingsTileViewModelAiUsageProvider.UseAi(contextObject4);
		}
		if (contextObject is SettingsTile contextObject5)
		{
			return _settingsTileAiUsageProvider.UseAi(contextObject5);
		}
		if (contextObject is SearchResultViewModel contextObject6)
		{
			return _searchResultViewModelAiUsageProvider.UseAi(contextObject6);
		}
		if (contextObject is ScanTaskViewModel contextObject7)
		{
			return _scanTaskViewModelAiUsageProvider.UseAi(contextObject7);
		}
		if (contextObject is PromoMessageItem contextObject8)
		{
			return _promoMessageItemAiUsageProvider.UseAi(contextObject8);
		}
		if (contextObject is ActionTileViewModel contextObject9)
		{
			return _actionTileViewModelAiUsageProvider.UseAi(contextObject9);
		}
		if (contextObject is BaseScamProtectionFeatureViewModel baseScamProtectionFeatureViewModel)
		{
			// That provider is keyed on the feature enum rather than the view model, so only
			// FeatureType is passed on.
			return _scamProtectionFeaturesAiUsageProvider.UseAi(baseScamProtectionFeatureViewModel.FeatureType);
		}
		if (contextObject is AIScamProtectionPanelViewModel)
		{
			// The panel has no provider of its own and is always reported as using AI.
			return true;
		}
		// Any other object is treated as not using AI.
		return false;
	}
}
