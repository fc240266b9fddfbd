/*
 * Parses a multi-line text of computer names into ComputerNameItem objects and collects the ones
 * that fail validation. Setting NamesListString splits the text on newlines, builds one item per
 * non-empty line through the factory, and publishes the invalid names as a newline-joined string.
 * The class derives from ComputerNameItem, but its own IsValid checks the parsed items rather than
 * an inherited Name.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Settings.ViewModel;

using NorveVia.Kes.UI.Services.Validators;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.NetworkAddress;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Compatibility;
using System.Linq;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor
{
    public sealed class ComputersListViewModel : ComputerNameItem
    {
        public ComputersListViewModel(ValidatorsFactory validatorsFactory, Func<ComputerNameItem> computerNameItemFactory) : base(validatorsFactory)
        {
            _computerNameItemFactory = Guard.EnsureArgumentIsNotNull(computerNameItemFactory, nameof(computerNameItemFactory));
        }

        public string NamesListString
        {
            get { return _namesListString; }
            set
            {
                // Parsing runs only when the text actually changes; assigning the same value keeps
                // the existing items.
                if (this.SetProperty(ref _namesListString, value, nameof(NamesListString)))
                {
                    // Empty lines are dropped, so on Windows "a\r\n\r\nb" gives two items;
                    // whitespace-only lines are kept and validated as names.
                    _computerNameItems = _namesListString.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Select(name =>
                    {
                        var computerNameItem = _computerNameItemFactory();
                        computerNameItem.Name = name;
                        return computerNameItem;
                    }).ToList();

                    // Each invalid name goes on its own line; IsAnyHostNameInvalid is derived from
                    // this string, so it must be set before the notifications below.
                    InvalidHostNames = string.Join(Environment.NewLine,
                        _computerNameItems.Where(n => n.IsHostInvalid).Select(n => n.Name).ToList());
                    RaisePropertyChanged(nameof(IsAnyHostNameInvalid));
                    RaisePropertyChanged(nameof(InvalidHostNames));
                    RaisePropertyChanged(nameof(ComputerNameItems));
                }
            }
        }

        public IReadOnlyCollection<ComputerNameItem> ComputerNameItems
        {
            get { return _computerNameItems.AsReadOnly(); }
        }

        public string InvalidHostNames { get; private set; } = string.Empty;

        public bool IsAnyHostNameInvalid
        {
           get => InvalidHostNames.IsNotNullOrWhiteSpace();
        }

        /// <summary>
        /// An empty list counts as valid, because All over no items returns true.
        /// </summary>
        public override bool IsValid() => _computerNameItems.All(n => n.IsValid());

        private readonly Func<ComputerNameItem> _computerNameItemFactory;
        private string _namesListString = string.Empty;
        private List<ComputerNameItem> _computerNameItems = new List<ComputerNameItem>();
    }
}
