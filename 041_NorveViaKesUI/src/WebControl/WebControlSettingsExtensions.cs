/*
 * Extension helpers for web control settings. Clone returns a Rule, Schedule or UrlCategory
 * produced by EkaStructHelper.DeepCopy, and the other two methods edit a rule's list of URL
 * category names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.WebControl
{
	internal static class WebControlSettingsExtensions
	{
		public static Rule Clone(this Rule rule)
		{
			// Each method checks its arguments for null before doing any work.
			Guard.ArgumentIsNotNull(rule, nameof(rule));

			return (Rule)EkaStructHelper.DeepCopy(rule);
		}

		public static Schedule Clone(this Schedule schedule)
		{
			Guard.ArgumentIsNotNull(schedule, nameof(schedule));

			return (Schedule)EkaStructHelper.DeepCopy(schedule);
		}

		public static UrlCategory Clone(this UrlCategory urlCategory)
		{
			Guard.ArgumentIsNotNull(urlCategory, nameof(urlCategory));

			return (UrlCategory)EkaStructHelper.DeepCopy(urlCategory);
		}

		public static void AddUrlCategory(this Rule rule, string urlCategory)
		{
			Guard.ArgumentIsNotNull(rule, nameof(rule));
			Guard.ArgumentIsNotNull(urlCategory, nameof(urlCategory));

			// Adds the name only when Contains does not find it, so repeated calls leave a single
			// entry.
			if (!rule.UrlCategories.Contains(urlCategory))
				rule.UrlCategories.Add(urlCategory);
		}

		public static void RemoveUrlCategory(this Rule rule, string urlCategory)
		{
			Guard.ArgumentIsNotNull(rule, nameof(rule));
			Guard.ArgumentIsNotNull(urlCategory, nameof(urlCategory));

			rule.UrlCategories.Remove(urlCategory);
		}
	}
}
