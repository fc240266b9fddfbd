/*
 * Base class for checkable URL list view models. For settings export and import it converts each
 * item to and from a row of two strings: an enabled flag and the URL. When import finds a bad row,
 * it reports the problem through the processError callback and returns an empty Option, so a
 * caller can skip that row and keep going.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
	public abstract class UrlItemListViewModel<TUrlItem, TSettingsItem, TSettings> : CheckableItemsListViewModel<TUrlItem, TSettingsItem, TSettings>
		where TUrlItem : CheckedUrlItem
		where TSettingsItem : EkaStruct
	{
		#region Constructors

		protected UrlItemListViewModel(Func<TUrlItem> urlItemFactory, IPasswordAllowanceChecker passwordAllowanceChecker)
			: base(urlItemFactory, passwordAllowanceChecker)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// The row format is fixed: the first field is "1" or "0" for Enabled and the second is the
		/// URL, for example ["1", "*.example.com"].
		/// </summary>
		protected override IList<string> SerializeListItem(TUrlItem listItem)
		{
			Guard.ArgumentIsNotNull(listItem);

			return  new List<string> {
				listItem.Enabled ? "1" : "0",
				listItem.Url
			};
		}

		protected override Option<TUrlItem> DeserializeListItem(IList<string> stringList, SettingsExporter.ProcessError processError)
		{
			Guard.ArgumentIsNotNull(stringList);

			// Rows with fewer than two fields are rejected; any fields after the second are
			// ignored.
			if (stringList.Count < 2)
			{
				processError(CollectionImportError.ItemPresentedByInvalidCountOfRows, $"Deserializing checked url item - wrong fields count: {stringList.Count}");
				return Option.None<TUrlItem>();
			}

			var enabled = DeserializeEnabled(stringList[0], processError);
			if (!enabled.HasValue)
			{
				return Option.None<TUrlItem>();
			}

			// The enabled flag is parsed before an item is created, so a bad flag never produces a
			// half-filled item.
			var listItem = CreateNewItem();
			listItem.Enabled = enabled.Value;
			listItem.Url = stringList[1];

			// Validity is checked only after both fields are set; an invalid item is reported
			// together with its URL and dropped.
			if (!listItem.IsValid())
			{
				processError(CollectionImportError.ItemHasInvalidValues, $"Deserializing checked url item - invalid item, url mask: {listItem.Url}");
				return Option.None<TUrlItem>();
			}

			return Option.Some(listItem);
		}

		private static bool? DeserializeEnabled(string enabled, SettingsExporter.ProcessError processError)
		{
			try
			{
				// Only exactly 1 gives true: "0", "2" and "42" all give false. Text that is not a
				// number, or negative text such as "-1", throws and is caught below, where it is
				// reported and null is returned.
				return uint.Parse(enabled, NumberFormatInfo.InvariantInfo) == 1;
			}
			catch(Exception ex)
			{
				processError(CollectionImportError.CantParseItemValue, $"Cant deserialize enabled value from string \"{enabled}\". Error: {ex.Message}");
				return null;
			}
		}

		#endregion
	}
}
