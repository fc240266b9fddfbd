using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Theme;

namespace NorveVia.UI.Core.UiTheme
{
	/// <summary>
	/// Methods-extensions for <see cref="ProductUiTheme"/>.
	/// </summary>
	public static class ProductUiThemeExtensions
	{
		/// <summary>
		/// Cast to <see cref="ThemeName"/>.
		/// </summary>
		/// <param name="uiTheme">Тема интерфейса (Светлая/Темная).</param>
		/// <exception cref="UnexpectedValueException"><paramref name="uiTheme"/> has unpredictable outcome.</exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
		public static ThemeName? Cast(this ProductUiTheme uiTheme)
		{
			// Custom maps to null, meaning no built-in theme; ThemeName.Cast maps null back to
			// Custom.
			return uiTheme switch
			       {
				       ProductUiTheme.Custom => null,
				       ProductUiTheme.Light => ThemeName.Light,
				       ProductUiTheme.Dark => ThemeName.Dark,
				       _ => throw new UnexpectedValueException(uiTheme),
			       };
		}

		/// <summary>
		/// Cast to <see cref="ThemeName"/>.
		/// </summary>
		/// <param name="themeName">Идентификатор темы интерфейса <see cref="ThemeName"/></param>
		/// <exception cref="UnexpectedValueException"><paramref name="themeName"/> != null and has unpredictable outcome.</exception>
		public static ProductUiTheme Cast(this ThemeName? themeName)
		{
			// Null is the only route to Custom.
			if (themeName.HasValue)
				return themeName.Value.Cast();

			return ProductUiTheme.Custom;
		}

		/// <summary>
		/// Cast to <see cref="ThemeName"/>.
		/// </summary>
		/// <param name="themeName">Идентификатор темы интерфейса <see cref="ThemeName"/></param>
		/// <exception cref="UnexpectedValueException"><paramref name="themeName"/> has unpredictable outcome.</exception>
		public static ProductUiTheme Cast(this ThemeName themeName)
		{
			// A ThemeName value without a product theme throws instead of falling back.
			return themeName switch
			       {
				       ThemeName.Light => ProductUiTheme.Light,
				       ThemeName.Dark => ProductUiTheme.Dark,
				       _ => throw new UnexpectedValueException(themeName),
			       };
		}
	}
}
