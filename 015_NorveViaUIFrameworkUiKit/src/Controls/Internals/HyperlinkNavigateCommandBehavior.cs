/*
 * Adds an external-link glyph to a Hyperlink by appending two inlines, a non-breaking-space Run
 * and a text icon, instead of setting an icon property. The icon size comes from the surrounding
 * TextBlock's LineHeight when it is set, otherwise from the hyperlink's FontSize. The icon's brush
 * is bound one-way to the hyperlink's Foreground, and RemoveIcon takes both inlines out and clears
 * that binding.
 */
using System;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls.Internals;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Icons;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;

namespace NorveVia.UI.Framework.UiKit.Controls.Internals
{
    internal sealed class HyperlinkNavigateCommandBehavior: NavigateCommandBehavior<Hyperlink, HyperlinkNavigateCommandBehavior>
    {
        protected override DependencyProperty CommandProperty => Hyperlink.CommandProperty;

        protected override void AddIcon()
        {
            var element = AssociatedObject.EnsureIsNotNull();
            var margin = new Thickness(0);
            var iconSize = GetIconSize(element.EnsureIsNotNull());

            switch (iconSize)
            {
                case SmallIconSize:
                    _iconBrushProperty = TextIcon12.IconBrushProperty;
                    _icon = new TextIcon12 { Icon = UIKitIcon_12.LinkExternal, Margin = margin };
                    break;

                case DefaultIconSize:
                    _iconBrushProperty = TextIcon16.IconBrushProperty;
                    _icon = new TextIcon16 { Icon = UIKitIcon_16.LinkExternal, Margin = margin };
                    break;

                case LargeIconSize:
                    _iconBrushProperty = TextIcon24.IconBrushProperty;
                    _icon = new TextIcon24 { Icon = UIKitIcon_24.LinkExternal, Margin = margin };
                    break;

                default:
                    // GetIconSize returns only the three size constants, so this branch is reached
                    // only if that method starts returning another value.
                    throw new UnexpectedValueException(iconSize);
            }

            // The non-breaking space separates the icon from the link text at a point where the
            // line cannot wrap.
            _iconNbsp = new Run(NBSP);

            // Актуальность размера содержимого иконки IconFont определяется через
            // Foreground (TextElement.ForegroundProperty), поэтому нужно дополнительно
            // сбиндить эту иконку на Hyperlink.Foreground

            _icon.SetBinding(_iconBrushProperty, new Binding
            {
                Source = element, Path = PropertyPathStorage.AsPath(TextElement.ForegroundProperty), Mode = BindingMode.OneWay
            });

            // Both inlines go after the existing content, so the icon always follows the link
            // text.
            element.Inlines.Add(_iconNbsp);
            element.Inlines.Add(_icon);
        }

        /// <summary>
        /// Maps text size to one of the three icon sizes. With a parent TextBlock that has a set
        /// LineHeight, 16 gives 12, 20 gives 16 and 30 gives 24, keeping the icon one step below
        /// the line. Otherwise FontSize decides with thresholds 12 and 18: FontSize 12 gives 12, 14
        /// gives 16, and 20 gives 24.
        /// </summary>
        private static int GetIconSize(Hyperlink hyperlink)
        {
            // Для тех случаев, когда гиперссылка добавлена внутри текста 
            // и определить размер шрифта не так сложно - смотрим на размер шрифта родительского TextBlock-а

            var textBlock = InlineExtensions.FindParentTextBlock(hyperlink);
            // LineHeight is NaN unless set explicitly, and then it says nothing about the text
            // size, so the FontSize fallback is used.
            if (textBlock != null && !Double.IsNaN(textBlock.LineHeight))
            {
				if (textBlock.LineHeight <= DefaultIconSize)
					return SmallIconSize;
				else if (textBlock.LineHeight <= LargeIconSize)
					return DefaultIconSize;
				else
					return LargeIconSize;
			}

			// Эвристика, если гиперссылка внутри текста не найдена, то скорее всего используется самостоятельно,
			// в этом случае вот эта имитация размера шрифта дает хороший результат 

			if (hyperlink.FontSize <= SmallIconSize)
				return SmallIconSize;
			else if (hyperlink.FontSize <= (DefaultIconSize + 2))
				return DefaultIconSize;
			else
				return LargeIconSize;
		}

		protected override void RemoveIcon()
		{
			var element = AssociatedObject.EnsureIsNotNull();

			// Every branch of AddIcon that returns sets _icon and _iconBrushProperty together, so
			// this guard makes a RemoveIcon without a prior AddIcon do nothing.
			if (_icon != null && _iconBrushProperty != null)
			{
				element.Inlines.Remove(_iconNbsp);
				element.Inlines.Remove(_icon);
				// Clearing the brush binding stops the detached icon from following the
				// hyperlink's Foreground.
				_icon.ClearValue(_iconBrushProperty);

				_iconBrushProperty = null;
				_iconNbsp = null;
				_icon = null;
			}
		}
		
		/// <summary>
		/// The icon inline added by AddIcon, kept so exactly this instance can be removed from
		/// Inlines.
		/// </summary>
		private TextInlineBase _icon;
		private Inline _iconNbsp;
		/// <summary>
		/// Brush property of the chosen icon class, needed to clear its binding since each icon
		/// size has its own property.
		/// </summary>
		private DependencyProperty _iconBrushProperty;
		
		private const string NBSP = "\u00A0";
		private const int DefaultIconSize = 16;
		private const int SmallIconSize = 12;
		private const int LargeIconSize = 24;
	}
}
