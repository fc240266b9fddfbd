/*
 * Builds the taskbar jump list from the product tasks (scan, update, settings) and up to five Safe
 * Money sites the current user visited. It rebuilds the list when the custom icon changes, when
 * the UI culture changes, or when popular-sites statistics arrive. The site list is read outside
 * the lock. Under _sync it is then swapped into _safeBanks and rendered through JumpListService,
 * so that Reset, the adds and Apply from different threads do not interleave. Init fills the list
 * on the calling thread, and the rebuilds triggered by events run on new STA threads.
 */
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.Taskbar;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using TaskSettings = NorveVia.Platform.NativeInterop.Eka.SafeBanking.TaskSettings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace NorveVia.Kis.UI.Services.TrayAndTaskbar
{
	public sealed partial class JumpListInitializer
	{
		public JumpListInitializer(JumpListService jumpListService, IProductFeaturesProvider productFeatures, IRebrandingParameters rebrandingParameters, ISettingsManager settingsManager, IIdentityProvider identityProvider, CustomIconService iconService, IFilteredTaskEventsSubscription safeBrowserEventsSubscription, ITaskManager taskManager)
		{
			Guard.ArgumentIsNotNull(jumpListService, null, "jumpListService");
			Guard.ArgumentIsNotNull(productFeatures, null, "productFeatures");
			Guard.ArgumentIsNotNull(rebrandingParameters, null, "rebrandingParameters");
			Guard.ArgumentIsNotNull(settingsManager, null, "settingsManager");
			Guard.ArgumentIsNotNull(taskManager, null, "taskManager");
			Guard.ArgumentIsNotNull(identityProvider, null, "identityProvider");
			Guard.ArgumentIsNotNull(safeBrowserEventsSubscription, null, "safeBrowserEventsSubscription");
			Guard.ArgumentIsNotNull(iconService, null, "iconService");
			this._jumpListService = jumpListService;
			this._productFeatures = productFeatures;
			this._rebrandingParameters = rebrandingParameters;
			this._taskManager = taskManager;
			// The SID is read once here and later matched against the per-user entries in the
			// popular-sites statistics.
			this._user = identityProvider.CurrentUserSid;
			// Without the Safe Money feature no settings or event subscription are stored.
			// _safeBankingSettings then stays null and GetSafeBankUrls returns an empty sequence.
			if (productFeatures.IsFeatureAvailable(FeatureId.SafeMoney))
			{
				this.InitSafeMoneyList(settingsManager, safeBrowserEventsSubscription);
			}
			iconService.IconChanged += delegate (object o, EventArgs e)
			{
				this.RefreshJumpListAsync();
			};
			// A culture change rebuilds the whole list because task titles and icons are looked up
			// from localized resources only when each task is added.
			LocalizationPropertiesManager.OnCultureChanged += this.RefreshJumpListAsync;
		}

		public void Init()
		{
			// The statistics are read before taking the lock, so the lock is held only while the
			// list is swapped and rendered.
			List<JumpListInitializer.ImportantUrl> list = this.GetSafeBankUrls().ToList<JumpListInitializer.ImportantUrl>();
			object sync = this._sync;
			lock (sync)
			{
				this._safeBanks = list;
				this.UpdateList();
			}
		}

		public void RefreshJumpListAsync()
		{
			// Monitor locks are re-entrant, so the nested locks taken in Init and UpdateList on
			// this same thread do not deadlock.
			Thread thread = new Thread(delegate ()
			{
				object sync = this._sync;
				lock (sync)
				{
					// Clearing first stops Init from appending a second copy of every item to the
					// existing list.
					this._jumpListService.Reset();
					this.Init();
				}
			});
			thread.IsBackground = true;
			// The apartment state must be set before Start, otherwise SetApartmentState throws.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		private void InitSafeMoneyList(ISettingsManager settingsManager, IFilteredTaskEventsSubscription safeBrowserEventsSubscription)
		{
			ThreadStart updateJumpList = delegate ()
			{
				JumpListInitializer.Trace.TraceInformation("Update safe banks list");
				List<JumpListInitializer.ImportantUrl> list = this.GetSafeBankUrls().ToList<JumpListInitializer.ImportantUrl>();
				object sync = this._sync;
				lock (sync)
				{
					List<JumpListInitializer.ImportantUrl> safeBanks = this._safeBanks;
					// A rebuild happens only when SequenceEqual reports a difference; if both the
					// old and the new lists are empty, nothing is touched.
					if (!safeBanks.SequenceEqual(list))
					{
						this._safeBanks = list;
						this._jumpListService.Reset();
						this.UpdateList();
						int count = this._safeBanks.Count;
						JumpListInitializer.Trace.TraceInformation($"Safe bank urls count: {count}");
					}
				}
			};
			this._safeBrowserEventsSubscription = safeBrowserEventsSubscription;
			this._safeBankingSettings = settingsManager.SafeMoneySettings;
			// Only PopularWebSitesUpdated structs are delivered here. The event payload is
			// ignored, and each event starts a new STA thread that re-reads the statistics from
			// the task manager.
			this._safebankingEvents = this._safeBrowserEventsSubscription.SubcribeToStructEvents(EkaStructId.Get<PopularWebSitesUpdated>());
			this._safebankingEvents.OnPublishEvent += delegate (TaskDescriptor o, EkaStruct d)
			{
				Thread thread = new Thread(updateJumpList);
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
			};
		}

		private void UpdateList()
		{
			object sync = this._sync;
			lock (sync)
			{
				// Items are added in this order: scan and updater only when their features are
				// available, settings always, then each site with its category. Apply then commits
				// them all at once.
				this.RegisterProductTask(this._productFeatures.GetFeatureById(FeatureId.Scan), "avp://scan", "Scan", "scanjumplist.ico");
				this.RegisterProductTask(this._productFeatures.GetFeatureById(FeatureId.Update), "avp://updater", "Updater", "updaterjumplist.ico");
				this._jumpListService.AddTask("avp://settings", "Settings", "settingsjumplist.ico");
				this._safeBanks.ForEach(delegate (JumpListInitializer.ImportantUrl sb)
				{
					this.AddJumpList(sb.Url, sb.Category);
				});
				this._jumpListService.ApplyJumpList();
			}
		}

		/// <summary>
		/// Caps the text at 200 characters. For example, a 250-character URL becomes its first 200
		/// characters plus "...", which is 203 in total; a URL of 200 characters or fewer is
		/// returned unchanged.
		/// </summary>
		private static string GetDescription(string url)
		{
			if (url.Length <= 200)
			{
				return url;
			}
			return url.Substring(0, 200) + "...";
		}

		private void RegisterProductTask(NorveVia.Platform.UI.Shell.Services.ProductFeatures.IProductFeature productFeature, string navigationArguments, string titleResourceKey, string imageResourceKey)
		{
			object sync = this._sync;
			lock (sync)
			{
				if (productFeature.IsAvailable)
				{
					this._jumpListService.AddTask(navigationArguments, titleResourceKey, imageResourceKey);
				}
			}
		}

		private IEnumerable<JumpListInitializer.ImportantUrl> GetSafeBankUrls()
		{
			// When the settings are disabled or absent, the jump list ends up holding only the
			// product tasks.
			if (this._safeBankingSettings == null || !this._safeBankingSettings.Enabled)
			{
				return Enumerable.Empty<JumpListInitializer.ImportantUrl>();
			}
			PopularWebSites popularWebSites = (PopularWebSites)(object)this._taskManager.GetProfileInfo<Profile>(ProfileName.SafeMoney).statistics;
			if (popularWebSites == null || popularWebSites.userPopularWebSites == null)
			{
				JumpListInitializer.Trace.TraceInformation("There is no recent safe banks");
				return Enumerable.Empty<JumpListInitializer.ImportantUrl>();
			}
			// Only the first entry whose userId equals the current user's SID is used; entries for
			// other users are ignored.
			UserPopularWebSites userPopularWebSites = popularWebSites.userPopularWebSites.FirstOrDefault((UserPopularWebSites s) => s.userId == this._user);
			if (userPopularWebSites == null)
			{
				JumpListInitializer.Trace.TraceInformation("There is no recent safe banks for current user");
				return Enumerable.Empty<JumpListInitializer.ImportantUrl>();
			}
			JumpListInitializer.Trace.TraceInformation($"Top sites count: {userPopularWebSites.frequentlyUsedWebSites.Count}, recent: {userPopularWebSites.recentlyUsedWebSites.Count}");
			// Takes up to two frequent URLs, then up to three recent URLs not already among them.
			// For example, frequent [a,b,c] and recent [b,d,a,e,f,g] give a and b tagged
			// SafeBankingTopSites, followed by d, e and f tagged SafeBankingRecentSites.
			List<string> topSites = (from x in userPopularWebSites.frequentlyUsedWebSites
			select x.url).Take(2).ToList<string>();
			List<string> list = (from s in userPopularWebSites.recentlyUsedWebSites
			select s.url into url
			where !topSites.Contains(url)
			select url).Take(3).ToList<string>();
			return topSites.Select((string url) => new JumpListInitializer.ImportantUrl
			{
				Url = url,
				Category = "SafeBankingTopSites"
			}).Concat(from url in list
			select new JumpListInitializer.ImportantUrl
			{
				Url = url,
				Category = "SafeBankingRecentSites"
			});
		}

		private static readonly ComponentTracer Trace = ComponentTracer.Get("SafeMoney");

		private readonly JumpListService _jumpListService;

		private readonly IProductFeaturesProvider _productFeatures;

		private readonly IRebrandingParameters _rebrandingParameters;

		private readonly ITaskManager _taskManager;

		private readonly string _user;

		private IFilteredTaskEventsSubscription _safeBrowserEventsSubscription;

		private ISettingsWithEnabled<TaskSettings> _safeBankingSettings;

		private FilteredTaskEvents _safebankingEvents;

		/// <summary>
		/// Starts empty so that the comparison and the ForEach work before the first Init.
		/// </summary>
		private List<JumpListInitializer.ImportantUrl> _safeBanks = new List<JumpListInitializer.ImportantUrl>();

		/// <summary>
		/// Guards _safeBanks and every JumpListService call made by this class.
		/// </summary>
		private readonly object _sync = new object();

		private class ImportantUrl
		{
			public string Url { get; set; }

			public string Category { get; set; }
		}
	}
}
