/*
 * Builds the SearchIndex entries for pages, feature cards, grouped settings categories and
 * settings tiles. Each method asks its mapper for visibility, navigation and optional icon data,
 * and uses the enum value's name as the header. It then fetches header, description and content
 * search texts from the keys provider using that header and the index type. Only settings tile
 * entries take a parent id; the other three kinds are created as roots. Feature cards and settings
 * tiles ask an AI usage provider for their flag, while pages and groups always pass false.
 */
using System;
using NorveVia.Kis.UI.Services.AiUsage;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Platform.UI.Shell.SearchInProduct.Models;
using NorveVia.Platform.UI.Shell.SearchInProduct.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Search;

public sealed class SearchIndexNodeFactory
{
	private readonly FeatureCardInfoMapper _featureCardInfoMapper;
	private readonly GroupedSettingsInfoMapper _groupedSettingsInfoMapper;
	private readonly SettingsTileInfoMapper _settingsTileInfoMapper;
	private readonly PageInfoMapper _pageInfoMapper;
	private readonly ISearchableKeysProvider _keysProvider;
	private readonly FeatureCardTileTypeAiUsageProvider _featureCardTileTypeAiUsageProvider;
	private readonly SettingsTileAiUsageProvider _settingsTileAiUsageProvider;

	public SearchIndexNodeFactory(
		FeatureCardInfoMapper featureCardInfoMapper,
		GroupedSettingsInfoMapper groupedSettingsInfoMapper,
		SettingsTileInfoMapper settingsTileInfoMapper,
		PageInfoMapper pageInfoMapper,
		ISearchableKeysProvider provider,
		FeatureCardTileTypeAiUsageProvider featureCardTileTypeAiUsageProvider,
		SettingsTileAiUsageProvider settingsTileAiUsageProvider)
	{
		_featureCardInfoMapper = Guard.EnsureArgumentIsNotNull(featureCardInfoMapper);
		_groupedSettingsInfoMapper = Guard.EnsureArgumentIsNotNull(groupedSettingsInfoMapper);
		_settingsTileInfoMapper = Guard.EnsureArgumentIsNotNull(settingsTileInfoMapper);
		_pageInfoMapper = Guard.EnsureArgumentIsNotNull(pageInfoMapper);
		_keysProvider = Guard.EnsureArgumentIsNotNull(provider);
		_featureCardTileTypeAiUsageProvider = Guard.EnsureArgumentIsNotNull(featureCardTileTypeAiUsageProvider);
		_settingsTileAiUsageProvider = Guard.EnsureArgumentIsNotNull(settingsTileAiUsageProvider);
	}

	public SearchIndex CreatePageCardIndex(SearchablePageType pageType)
	{
		var visibilityProvider = _pageInfoMapper.GetVisibilityProvider();
		var customIconInfo = _pageInfoMapper.GetCustomIconInfo(pageType);
		var navigationAction = _pageInfoMapper.GetNavigationAction(pageType);
		// The enum name is both the header and the lookup key for all search texts, so renaming an
		// enum member changes which texts the entry is found by.
		var header = pageType.ToString();
		var indexType = SearchIndexType.Page;

		return new SearchIndex(
			(long)SearchIndex.NoneParentId,
			indexType,
			header,
			navigationAction,
			visibilityProvider,
			_keysProvider.GetHeaderSearchText(header, indexType),
			_keysProvider.GetDescriptionSearchText(header, indexType),
			_keysProvider.GetContentSearchTexts(header, indexType),
			false,
			customIconInfo);
	}

	public SearchIndex CreateFeatureCardIndex(Type tileVm)
	{
		var tileType = _featureCardInfoMapper.GetTileType(tileVm);
		var visibilityProvider = _featureCardInfoMapper.GetFeatureCardVisibilityProvider(tileVm);
		var customIconInfo = _featureCardInfoMapper.GetCustomIconInfoForFeatureTile(tileVm);
		var navigationAction = _featureCardInfoMapper.GetNavigationAction(tileType);
		var header = tileType.ToString();
		var indexType = SearchIndexType.FeatureCard;

		// Visibility is wrapped in a lambda that always passes true as canPromote, so the card is
		// judged as if promotion were allowed.
		var featureCardIndex = new SearchIndex(
			(long)SearchIndex.NoneParentId,
			indexType,
			header ,
			navigationAction,
			() => visibilityProvider.IsVisible(true),
			_keysProvider.GetHeaderSearchText(header, indexType),
			_keysProvider.GetDescriptionSearchText(header, indexType),
			_keysProvider.GetContentSearchTexts(header, indexType),
			_featureCardTileTypeAiUsageProvider.UseAi(tileType),
			customIconInfo);

		// The index refreshes its visibility whenever the tile's visibility changes; the handler
		// captures the index, so the provider holds a reference to it for as long as the
		// subscription lives.
		visibilityProvider.VisibilityChanged += (_, __) => featureCardIndex.UpdateVisibility();

		return featureCardIndex;
	}

	/// <summary>
	/// Group entries get no custom icon and a false AI flag, and their visibility checker is
	/// requested from the mapper without the category.
	/// </summary>
	public SearchIndex CreateGroupSettingsIndex(Kis.UI.Settings.ViewModel.SettingsCategory category)
	{
		var visibilityChecker = _groupedSettingsInfoMapper.GetVisibilityChecker();
		var navigationAction = _groupedSettingsInfoMapper.GetNavigationAction(category);
		var header = category.ToString();
		var indexType = SearchIndexType.GroupSettings;

		return new SearchIndex(
			(long)SearchIndex.NoneParentId,
			indexType,
			header,
			navigationAction,
			visibilityChecker,
			_keysProvider.GetHeaderSearchText(header, indexType),
			_keysProvider.GetDescriptionSearchText(header, indexType),
			_keysProvider.GetContentSearchTexts(header, indexType),
			false,
			null);
	}

	/// <summary>
	/// The parentId links a settings tile to its group entry; SearchService records a matched
	/// tile's ParentId and leaves that parent out of later results.
	/// </summary>
	public SearchIndex CreateSettingsTileIndex(Kis.UI.Settings.ViewModel.SettingsTile tileType, long parentId)
	{
		var visibilityChecker = _settingsTileInfoMapper.GetSettingsTileVisibilityChecker(tileType);
		var navigationAction = _settingsTileInfoMapper.GetNavigationAction(tileType);
		var header = tileType.ToString();
		var indexType = SearchIndexType.Settings;

		return new SearchIndex(
			parentId,
			indexType,
			header,
			navigationAction,
			visibilityChecker,
			_keysProvider.GetHeaderSearchText(header, indexType),
			_keysProvider.GetDescriptionSearchText(header, indexType),
			_keysProvider.GetContentSearchTexts(header, indexType),
			_settingsTileAiUsageProvider.UseAi(tileType),
			null);
	}
}
