/*
 * Pairs an enum scope with a resource key string; both are set once in the constructor and are
 * read-only afterwards.
 */
using System;

namespace NorveVia.UI.Framework.UiKit.Palettes
{
	internal sealed class UIKitPaletteMetadata
	{
		public UIKitPaletteMetadata(Enum scope, String resourceKey)
		{
			Scope = scope;
			ResourceKey = resourceKey;
		}

		public Enum Scope
		{
			get;
		}

		public String ResourceKey
		{
			get;
		}
	}
}
