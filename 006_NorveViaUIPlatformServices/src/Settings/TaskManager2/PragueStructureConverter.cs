/*
 * Converts between a PragueStructureWrapper and a Cfg in both directions by delegating to the
 * static PragueStructureWrapperConverter. Guard checks raise errors that carry descriptive
 * messages.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Prague;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2 {
	/// <summary>
	/// Converter
	/// </summary>
	public sealed class PragueStructureConverter : IPragueStructureConverter {
		/// <summary>
		/// <inheritdoc/>
		/// </summary>
		public Cfg Convert(PragueStructureWrapper wrapper) {
			// The general converter returns an untyped Prague structure, which must be narrowed to
			// Cfg.
			var pragueStruct = PragueStructureWrapperConverter.Convert(wrapper);
			Guard.IsNotNull(pragueStruct, "PragueStructureWrapperConverter.Convert returned pragueStruct == null");
			// The "as" cast gives null, not an exception, when the structure is not a Cfg.
			var result = pragueStruct as Cfg;
			Guard.IsNotNull(pragueStruct, $"PragueStructureWrapperConverter.Convert returned {pragueStruct} not Cfg");
			return result;
		}

		/// <summary>
		/// <inheritdoc/>
		/// </summary>
		public PragueStructureWrapper Convert(Cfg pragueStruct) {
			var wrapper = PragueStructureWrapperConverter.Convert(pragueStruct);
			Guard.IsNotNull(pragueStruct, "PragueStructureWrapperConverter.Convert returned wrapper == null");
			return wrapper;
		}
	}
}
