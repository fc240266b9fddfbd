/*
 * Shows a row of clickable links inside a text block, each built from a HyperlinkViewModel,
 * optionally preceded by a caption and wrapped in first and last separator texts. Rebuild
 * regenerates all of the inline content. It runs when the control loads and whenever a new
 * HyperlinkSequence value is assigned, and it reads the caption and separator properties at that
 * moment. Each link's text comes from the view model's Name passed through
 * HyperlinkContentConverter, or unchanged when no converter is set, and clicking a link runs that
 * view model's command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;

namespace NorveVia.UI.Core.Visuals.Controls.HyperlinkSequenceControl
{
    public sealed class HyperlinkSequenceControl : TextBlock
    {
        public static readonly DependencyProperty HyperlinkCaptionProperty = DependencyProperty.Register(
                nameof(HyperlinkCaption),
                typeof (string),
                typeof (HyperlinkSequenceControl),
                new PropertyMetadata(string.Empty)
            );

        public string HyperlinkCaption
        {
            get => (string)GetValue(HyperlinkCaptionProperty);
            set => SetValue(HyperlinkCaptionProperty, value);
        }

        /// <summary>
        /// The change callback fires only when the property value itself is replaced; adding or
        /// removing items in the same collection instance does not pass through it.
        /// </summary>
        public static readonly DependencyProperty HyperlinkSequenceProperty = DependencyProperty.Register(
                nameof(HyperlinkSequence),
                typeof (ReadOnlyObservableCollection<HyperlinkViewModel>),
                typeof (HyperlinkSequenceControl),
                new PropertyMetadata(OnHyperlinkSequenceChainged)
            );

        /// <summary>
        /// WPF hands the owner in as a DependencyObject, so it is cast back and forwarded to the
        /// instance overload.
        /// </summary>
        private static void OnHyperlinkSequenceChainged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HyperlinkSequenceControl)d).OnHyperlinkSequenceChainged(e);
        }

        public ReadOnlyObservableCollection<HyperlinkViewModel> HyperlinkSequence
        {
            get => (ReadOnlyObservableCollection<HyperlinkViewModel>)GetValue(HyperlinkSequenceProperty);
            set => SetValue(HyperlinkSequenceProperty, value);
        }

        /// <summary>
        /// Placed between neighbouring links with one space on each side. It is not checked for
        /// blank text, so an empty or null value leaves a double space between links.
        /// </summary>
        public static readonly DependencyProperty SeparatorProperty = DependencyProperty.Register(
                nameof(Separator),
                typeof (string),
                typeof (HyperlinkSequenceControl),
                new PropertyMetadata("<") //&#60;
            );

        public string Separator
        {
            get => (string)GetValue(SeparatorProperty);
            set => SetValue(SeparatorProperty, value);
        }

        /// <summary>
        /// Added right after the caption and its trailing space, before the first link, with no
        /// padding. Null or whitespace values are skipped.
        /// </summary>
        public static readonly DependencyProperty FirstSeparatorProperty = DependencyProperty.Register(
                nameof (FirstSeparator),
                typeof (string),
                typeof (HyperlinkSequenceControl),
                new PropertyMetadata(string.Empty)
            );

        public string FirstSeparator
        {
            get => (string)GetValue(FirstSeparatorProperty);
            set => SetValue(FirstSeparatorProperty, value);
        }

        /// <summary>
        /// Added after the last link with no padding. Null or whitespace values are skipped.
        /// </summary>
        public static readonly DependencyProperty LastSeparatorProperty = DependencyProperty.Register(
                nameof (LastSeparator),
                typeof (string),
                typeof (HyperlinkSequenceControl),
                new PropertyMetadata(string.Empty)
            );

        public string LastSeparator
        {
            get => (string)GetValue(LastSeparatorProperty);
            set => SetValue(LastSeparatorProperty, value);
        }

        /// <summary>
        /// Has no default value; when it is unset, CreateLaunchChainItem falls back to
        /// DafaultResourceConverter.
        /// </summary>
        public static readonly DependencyProperty HyperlinkContentConverterProperty = DependencyProperty.Register(
                nameof(HyperlinkContentConverter),
                typeof (ResourceConverterExtension),
                typeof (HyperlinkSequenceControl)
            );

        public ResourceConverterExtension HyperlinkContentConverter
        {
            get => (ResourceConverterExtension)GetValue(HyperlinkContentConverterProperty);
            set => SetValue(HyperlinkContentConverterProperty, value);
        }

        public HyperlinkSequenceControl()
        {
            // Loaded can be raised again when the control re-enters the visual tree. Rebuild
            // clears Inlines first, so repeated calls do not duplicate content. A null sequence
            // still yields the caption and the first and last separators.
            Loaded += (o, e) => Rebuild(HyperlinkSequence ?? Enumerable.Empty<HyperlinkViewModel>());
        }

        private void OnHyperlinkSequenceChainged(DependencyPropertyChangedEventArgs e)
        {
            // A null new value removes all links but still adds the caption and the first and last
            // separators.
            Rebuild((IEnumerable<HyperlinkViewModel>)e.NewValue ?? Enumerable.Empty<HyperlinkViewModel>());
        }

        private void Rebuild(IEnumerable<HyperlinkViewModel> applicationSequence)
        {
            // Clearing first means the content always reflects the current property values and
            // never accumulates across rebuilds.
            Inlines.Clear();

            var actualSeparator = Separator;

            // The caption is added only when its current value is non-blank. If the caption is
            // bound but its value is still empty at rebuild time, no caption run is added at all.
            if (!string.IsNullOrWhiteSpace(HyperlinkCaption))
            {
                // When the caption is bound, the caption Run takes a copy of that binding, so it
                // follows later value changes without a rebuild.
                if (GetBindingExpression(HyperlinkCaptionProperty) is BindingExpression captionBinding)
                {
                    var captionRun = new Run();
                    captionRun.SetBinding(Run.TextProperty, captionBinding.ParentBinding);
                    Inlines.Add(captionRun);
                }
                else
                {
                    Inlines.Add(new Run { Text = HyperlinkCaption });
                }

                Inlines.Add(new Run { Text = " " });
            }

            if (!string.IsNullOrWhiteSpace(FirstSeparator))
            {
                Inlines.Add(new Run { Text = FirstSeparator });
            }

            var firstLaunchChain = true;

            foreach (var appViewModel in applicationSequence)
            {
                if (!firstLaunchChain)
                {
                    // The flag suppresses this for the first link, so separators fall only between
                    // links. For example, caption "Path", FirstSeparator "[", links A and B,
                    // Separator "<" and LastSeparator "]" read "Path [A < B]".
                    Inlines.Add(new Run { Text = " " + actualSeparator + " " });
                }

                Inlines.Add(CreateLaunchChainItem(appViewModel));

                firstLaunchChain = false;
            }

            if (!string.IsNullOrWhiteSpace(LastSeparator))
            {
                Inlines.Add(new Run { Text = LastSeparator });
            }
        }

        /// <summary>
        /// Identity converter: it returns the key unchanged, so with no HyperlinkContentConverter
        /// the view model's Name is shown verbatim.
        /// </summary>
        private sealed class DafaultResourceConverter : ResourceConverterExtension
        {
            protected override object Convert(object key)
            {
                return key;
            }
        }

        private Inline CreateLaunchChainItem(HyperlinkViewModel hyperlinkViewModel)
        {
            var hyperlinkContent = new Run();
            // The name is not copied. A Binding to Name on this exact view model instance is
            // handed to the converter extension, and the binding it provides is set on the Run
            // below.
            var converter = new ResFromConverterExtension
            {
                Converter = HyperlinkContentConverter ?? new DafaultResourceConverter(),
                Source = new Binding(HyperlinkViewModel.NamePropertyName)
                {
                     Source = hyperlinkViewModel
                }
            };
            hyperlinkContent.SetBinding(Run.TextProperty, converter.ProvideBinding(hyperlinkContent));
            
            // The Run holding the converted name is the hyperlink's only content, and a click
            // executes the view model's command.
            var hyperlink = new Hyperlink { Command = hyperlinkViewModel.Command };
            hyperlink.Inlines.Add(hyperlinkContent);

            return hyperlink;
        }
    }
}
