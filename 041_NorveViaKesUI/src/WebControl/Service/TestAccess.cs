/*
 * Plain data holders for a test access. TestAccessInput carries the URL, principal, hour, day of
 * week, categories and two use flags, and TestAccessAppliedRule pairs a rule name with its
 * Verdict.
 */
using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;

namespace NorveVia.Kes.UI.WebControl.Service
{
	public class TestAccessAppliedRule
	{
		public TestAccessAppliedRule(string name, Verdict verdict)
		{
			Name = name;
			Verdict = verdict;
		}

		public string Name { get; }

		public Verdict Verdict { get; }
	}

	public class TestAccessInput
	{
		/// <summary>
		/// Not settable, so callers fill the existing list in place.
		/// </summary>
		public IList<FormatCategory> FormatCategories { get; } = new List<FormatCategory>();

		public IList<ContentCategory> ContentCategories { get; set; } = new List<ContentCategory>();

		public uint Hour { get; set; }

		public DayOfWeek DayOfWeek { get; set; }

		public bool UseTime { get; set; }

		public bool UseCategories { get; set; }

		public string Principal { get; set; }

		public string Url { get; set; }
	}
}
