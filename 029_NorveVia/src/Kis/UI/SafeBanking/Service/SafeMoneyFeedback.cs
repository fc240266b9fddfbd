/*
 * Answers URL feedback requests for safe banking. A request opens the site feedback view with the
 * caller's URL and sender. Malfunction symptom ids are taken from a localized resource group. Star
 * ratings convert in both directions through one rating-to-stars map. An exception while opening
 * the view is handed to the service exception policy and turned into a failure ResultCode, so it
 * is not rethrown to the native caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.SafeBanking.Service.Interfaces;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.SafeBanking.Service;

public class SafeMoneyFeedback : IUrlFeedback, IUnknownInterface
{
	private static readonly ComponentTracer Tracer = ComponentTracer.Get("SafeMoney");

	private readonly ISafeBankingViewLauncher _viewLauncher;

	/// <summary>
	/// Maps each rating to its star count, with NoStars standing for zero stars.
	/// </summary>
	private readonly Dictionary<FeedbackRating, int> _feedbackRatingMapper = new Dictionary<FeedbackRating, int>
	{
		[FeedbackRating.NoStars] = 0,
		[FeedbackRating.OneStar] = 1,
		[FeedbackRating.TwoStars] = 2,
		[FeedbackRating.ThreeStars] = 3,
		[FeedbackRating.FourStars] = 4,
		[FeedbackRating.FiveStars] = 5
	};

	public string WorkingCorrectrySymptom => "Feedback_WorkingCorrectly";

	public SafeMoneyFeedback(ISafeBankingViewLauncher viewLauncher)
	{
		Guard.ArgumentIsNotNull(viewLauncher, "viewLauncher");
		_viewLauncher = viewLauncher;
	}

	public IList<string> GetMalfunctionSymptomIds()
	{
		// The ids are the resource keys in the named group, not their localized texts.
		return LocalizedResourcesProvider.GetResourceKeys("SafeBankingFeedbackMalfunctionSymptoms");
	}

	public ResultCode RequestUrlFeedback(string url, FeedbackRating defaultRating, IFeedbackSender sender)
	{
		try
		{
			_viewLauncher.ShowSiteFeedback(url, sender);
		}
		catch (Exception ex)
		{
			ExceptionPolicy.ProcessExceptionInService(ex);
			// Any exception from showing the view reaches this point after policy handling, and
			// the caller gets this fixed failure code instead of sOk.
			return unchecked((ResultCode)(-2147483534));
		}
		return ResultCode.sOk;
	}

	public FeedbackRating ConvertRating(int starRating)
	{
		// A star value missing from the map is logged and mapped to NoStars instead of throwing,
		// so 7 or -1 both yield NoStars.
		if (_feedbackRatingMapper.All((KeyValuePair<FeedbackRating, int> r) => r.Value != starRating))
		{
			Tracer.TraceInformation($"Feedback: Cannot convert star rating {starRating} to feedback rating");
			return FeedbackRating.NoStars;
		}
		// The map's star values 0 to 5 are unique, and the check above guarantees a match, so
		// First cannot throw. For example, 3 yields ThreeStars.
		return _feedbackRatingMapper.First((KeyValuePair<FeedbackRating, int> r) => r.Value == starRating).Key;
	}

	public int ConvertRating(FeedbackRating rating)
	{
		// This is a direct key lookup. A FeedbackRating value cast from an integer outside the map
		// throws KeyNotFoundException.
		return _feedbackRatingMapper[rating];
	}

	public T QueryInterface<T>()
	{
		throw new NotSupportedException();
	}

	public void Dispose()
	{
	}
}
