/*
 * Holds one parsed support link: its type, plus an optional header, description and URL, each None
 * when the XML supplies none.
 */
using NorveVia.UI.Framework.Eka.Optional;
using System;

namespace NorveVia.UI.Core.Rebranding {
	// ReSharper disable once InconsistentNaming
	public sealed class SupportLinkInfo {
    public SupportLinkType Type { get; set; }

    public Option<String> Header { get; set; }

    public Option<String> Description { get; set; }

    public Option<String> Url { get; set; }
	}
}
