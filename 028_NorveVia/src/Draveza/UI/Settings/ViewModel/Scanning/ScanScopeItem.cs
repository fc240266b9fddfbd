/*
 * List item for one scan scope entry, holding its object type, path, recursion and enabled state.
 * Presets are read-only, and every item reports itself valid.
 */
using NorveVia.Platform.NativeInterop.Enums.Scan;
using NorveVia.Kis.UI.Settings.ViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
	public class ScanScopeItem : SwitchableAndCheckableListItemBase
	{
		public ScanObjectType Type { get; set; }

		public string Path { get; set; }

		public override bool IsReadOnly() => IsPreset;

		public bool HasPath => !string.IsNullOrEmpty(Path);

		public bool IsPreset { get; set; }

		/// <summary>
		/// Preset takes priority. A preset gives ShowTypePreset whatever its path; otherwise a
		/// non-empty path gives ShowPath, and a null or empty one gives ShowTypeEditable.
		/// </summary>
		public ShowScopeType ShowScopeType => IsPreset ? ShowScopeType.ShowTypePreset : (HasPath ? ShowScopeType.ShowPath : ShowScopeType.ShowTypeEditable);

		public bool Recursive { get; set; }

		public override bool IsValid() => true;
	}
}
