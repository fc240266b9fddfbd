/*
 * Describes one searchable entry: its texts, parent link, navigation action and a visibility flag
 * computed by a check the caller supplies.
 */
using System;
using System.Threading;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Models
{
	public sealed class SearchIndex
	{
		/// <summary>
		/// Parent id meaning "no parent". Ids handed out below start at 2, so no index ever gets 0.
		/// </summary>
		public static uint NoneParentId = 0;
		
		private readonly Func<bool> _checkVisibility;
		private static long _nextId = 1;

		public SearchIndex(
			long parentId,
			SearchIndexType indexType,
			string navigationElementName,
			Action navigateAction,
			Func<bool> visibilityChecker,
			string header,
			string description,
			string[] contents,
			bool useAi,
			IconInfo customIconInfo = null)
		{
			// Interlocked.Increment returns the new value, so the first index gets 2. Concurrent
			// constructions still get distinct ids.
			Id = Interlocked.Increment(ref _nextId);
			ParentId = parentId;
			Type = indexType;
			NavigationElementName = navigationElementName;
			NavigateAction = navigateAction;
			Header = header;
			Description = description;
			Contents = contents;
			CustomIconInfo = customIconInfo;
			UseAi = useAi;

			_checkVisibility = visibilityChecker;

			// Visibility is cached here and changes only when UpdateVisibility runs the check
			// again. A null checker throws at this call.
			UpdateVisibility();
		}

		public long Id { get; }

		public long ParentId { get; }

		public SearchIndexType Type { get; }

		public string NavigationElementName { get; }

		public string Header { get; }

		public string Description { get; }

		public IconInfo CustomIconInfo { get; }

		public string[] Contents { get; }

		public bool IsVisible { get; private set; }
		
		public bool UseAi { get;  }

		public Action NavigateAction { get; }

		public void UpdateVisibility()
		{
			IsVisible = _checkVisibility();
		}

		public bool HasParent()
		{
			return !(ParentId == NoneParentId);
		}

		public override string ToString()
		{
			return $"Id: \"{Id}\", Header: \"{Header}\", IsVisible: \"{IsVisible}\", UseAi: \"{UseAi}\"";
		}
	}
}
