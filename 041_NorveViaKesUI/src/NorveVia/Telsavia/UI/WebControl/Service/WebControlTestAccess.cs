/*
 * Turns a UI web control test request into the native test-access input, runs it through the
 * injected proxy, and maps the rules the proxy reports back into UI verdicts. Test builds the
 * native input with ConvertInput, which copies the time and URL fields and, only when categories
 * are enabled, maps content and format categories through two fixed dictionaries into sorted,
 * de-duplicated uint codes. A non-OK result code is logged and yields an empty sequence. Otherwise
 * the result is lazy, so each applied rule is converted, and an unknown action throws, only when
 * the caller enumerates it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using engines = NorveVia.Platform.NativeInterop.Eka.Cf.Engines;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc;
using NorveVia.Platform.NativeInterop.Eka.WebControl.Manageability;
using NorveVia.Platform.NativeInterop.Eka.WebControlTask;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using TestAccessOutput = NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.Output;
using NativeTestAccessInput = NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.Input;
using NativeAppliedRule = NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.AppliedRule;

namespace NorveVia.Kes.UI.WebControl.Service
{
    internal sealed class WebControlTestAccess : IWebControlTestAccess
    {
        /// <summary>
        /// Rejecting a null proxy here lets Test call _testAccess without checking it again.
        /// </summary>
        public WebControlTestAccess(ITestAccessProxy testAccess)
        {
            Guard.ArgumentIsNotNull(testAccess);

            _testAccess = testAccess;
        }

        public IEnumerable<TestAccessAppliedRule> Test(TestAccessInput input)
        {
            Guard.ArgumentIsNotNull(input);

            var nativeInput = ConvertInput(input);
            // The proxy fills this object through the ref argument; its AppliedRules are read only
            // when the call returns sOk.
            var nativeOutput = new TestAccessOutput();

            ResultCode resultCode = _testAccess.TestRules(nativeInput, ref nativeOutput);
            if (resultCode != ResultCode.sOk)
            {
                Tracer.TraceError($"Web control test access returned error " +
                    $"{resultCode}");

                // A failing call gives the same empty sequence as a successful call with no
                // applied rules, so callers cannot tell the two apart; only the trace records the
                // error.
                return Enumerable.Empty<TestAccessAppliedRule>();
            }

            // Select is deferred, so ConvertAppliedRule runs during the caller's enumeration, and
            // again on every re-enumeration. A null rule or an unmapped action throws at that
            // point, not inside Test.
            return nativeOutput.AppliedRules.Select(r => ConvertAppliedRule(r));
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("WebControl");

        /// <summary>
        /// A null element in the native output fails the guard here, during enumeration of the
        /// sequence Test returned.
        /// </summary>
        private TestAccessAppliedRule ConvertAppliedRule(
            NativeAppliedRule nativeAppliedRule)
        {
            return new TestAccessAppliedRule(
                Guard.EnsureArgumentIsNotNull(nativeAppliedRule).RuleName,
                ConvertActionToVerdict(Guard.EnsureArgumentIsNotNull(nativeAppliedRule).Action));
        }

        /// <summary>
        /// Accept, Reject and Drop map to Allow, Block and Drop. Any other action value throws
        /// UnexpectedValueException instead of being given a default verdict.
        /// </summary>
        private Verdict ConvertActionToVerdict(ResultAction action)
        {
            switch (action)
            {
                case ResultAction.Accept:
                    return Verdict.Allow;

                case ResultAction.Reject:
                    return Verdict.Block;

                case ResultAction.Drop:
                    return Verdict.Drop;

                default:
                    throw new UnexpectedValueException(action);
            }
        }

        /// <summary>
        /// Test has already checked input, so this guard only matters if another caller is added.
        /// </summary>
        private NativeTestAccessInput ConvertInput(TestAccessInput input)
        {
            Guard.ArgumentIsNotNull(input);

            var nativeInput = new NativeTestAccessInput()
            {
                Hour = input.Hour,
                DayOfWeek = (uint)input.DayOfWeek,
                UseTime = input.UseTime,
                Url = input.Url,
                Principal = input.Principal
            };

            // When UseCategories is false, the native category lists are not touched and the
            // UseCategories flag is not set here, so category values in the UI input are ignored.
            if (input.UseCategories)
            {
                nativeInput.UseCategories = true;
                // AddRange enumerates the lazy chain at once, so the deferred guards in
                // MapSequence and ConvertCategories fire here rather than later.
                nativeInput.ContentCategories.AddRange(ConvertContentCategories(input.ContentCategories));
                nativeInput.FormatCategories.AddRange(ConvertFormatCategories(input.FormatCategories));
            }

            return nativeInput;
        }

        private IEnumerable<uint> ConvertContentCategories(
            IEnumerable<ContentCategory> contentCategories) =>
            ConvertCategories(contentCategories, _contentCategoriesMapping);

        private IEnumerable<uint> ConvertFormatCategories(
            IEnumerable<FormatCategory> formatCategories) =>
            ConvertCategories(formatCategories, _formatCategoriesMapping);

        /// <summary>
        /// Unmapped categories are silently skipped by MapSequence. Each remaining engine value is
        /// converted to uint through IConvertible with the invariant culture, then duplicates are
        /// removed and the codes are sorted ascending. For example, [Games, Banners, Games] becomes
        /// the two codes of Banners and Games in numeric order, each listed once.
        /// </summary>
        private IEnumerable<uint> ConvertCategories<TSource, TDestination>(
            IEnumerable<TSource> categories,
            IDictionary<TSource, TDestination> mapping) where TDestination : IConvertible
        {
            Guard.ArgumentIsNotNull(categories);
            Guard.ArgumentIsNotNull(mapping);

            var formatProvider = CultureInfo.InvariantCulture;
            return MapSequence(categories, mapping).
                Select(c => c.ToUInt32(formatProvider)).
                Distinct().
                OrderBy(c => c);
        }

        /// <summary>
        /// Because this is an iterator method, its guards run only when enumeration starts, not
        /// when it is called. Elements with no entry in the mapping produce nothing, so the output
        /// can be shorter than the input.
        /// </summary>
        private IEnumerable<TDestination> MapSequence<TSource, TDestination>(
            IEnumerable<TSource> source,
            IDictionary<TSource, TDestination> mapping)
        {
            Guard.ArgumentIsNotNull(source);
            Guard.ArgumentIsNotNull(mapping);

            foreach (TSource element in source)
            {
                if (mapping.TryGetValue(element, out TDestination target))
                    yield return target;
            }
        }

        private readonly ITestAccessProxy _testAccess;
        /// <summary>
        /// Maps each UI content category to its engine category; several pairs differ in name, such
        /// as SocialPlugins to Social and Violation to Violence. Any UI category missing from this
        /// dictionary is dropped during conversion and never reaches the native input.
        /// </summary>
        private readonly IDictionary<ContentCategory, engines.ContentCategory> _contentCategoriesMapping =
            new Dictionary<ContentCategory, engines.ContentCategory>()
            {
                [ContentCategory.Banners] = engines.ContentCategory.Banners,
                [ContentCategory.SocialPlugins] = engines.ContentCategory.Social,

                [ContentCategory.WebProxy] = engines.ContentCategory.Proxy,
                [ContentCategory.RemoteAdmin] = engines.ContentCategory.RemoteAdmin,
                [ContentCategory.TorrentFileSharing] = engines.ContentCategory.FileSharing,
                [ContentCategory.Messengers] = engines.ContentCategory.Messengers,
                [ContentCategory.VoipTelephony] = engines.ContentCategory.VoipTelephony,
                [ContentCategory.WebMail] = engines.ContentCategory.Mail,
                [ContentCategory.ChatsWithVideocalls] = engines.ContentCategory.Chats,

                [ContentCategory.Child] = engines.ContentCategory.Child,
                [ContentCategory.Education] = engines.ContentCategory.Education,
                [ContentCategory.Entertainment] = engines.ContentCategory.Entertainment,
                [ContentCategory.TechAndBusiness] = engines.ContentCategory.TechAndBusiness,

                [ContentCategory.IP] = engines.ContentCategory.IP,
                [ContentCategory.Weapons] = engines.ContentCategory.Weapons,
                [ContentCategory.Drugs] = engines.ContentCategory.Drugs,
                [ContentCategory.LinguisticPseudoLinguistic] = engines.ContentCategory.Linguistic,
                [ContentCategory.Terrorism] = engines.ContentCategory.Terrorism,
                [ContentCategory.Hate] = engines.ContentCategory.Hate,
                [ContentCategory.Profanity] = engines.ContentCategory.Profanity,
                [ContentCategory.Pornography] = engines.ContentCategory.Porn,
                [ContentCategory.Tobacco] = engines.ContentCategory.Tobacco,
                [ContentCategory.Alcohol] = engines.ContentCategory.Alcohol,
                [ContentCategory.Gambling] = engines.ContentCategory.Gambling,
                [ContentCategory.Violation] = engines.ContentCategory.Violence,
                [ContentCategory.Games] = engines.ContentCategory.Games,

                [ContentCategory.InternetUsageConditionallyHarmful] = engines.ContentCategory.Conditional,

                [ContentCategory.MusicDownloadSites] = engines.ContentCategory.Music,
                [ContentCategory.VideoStreamingSites] = engines.ContentCategory.Video,
                [ContentCategory.FileStorages] = engines.ContentCategory.FileStorage,
                [ContentCategory.WebCommunication] = engines.ContentCategory.Communication
            };

        /// <summary>
        /// Maps UI format categories to native FormatCategories values. A category missing here is
        /// dropped the same way as an unmapped content category.
        /// </summary>
        private readonly IDictionary<FormatCategory, FormatCategories> _formatCategoriesMapping =
            new Dictionary<FormatCategory, FormatCategories>()
            {
                [FormatCategory.Profanity] = FormatCategories.Profanity,
                [FormatCategory.BadWords] = FormatCategories.BadWords,
                [FormatCategory.CommonVocabulary] = FormatCategories.CommonVocabulary,
                [FormatCategory.JobHunting] = FormatCategories.JobHunting,
                [FormatCategory.DatingSites] = FormatCategories.DatingSites,
                [FormatCategory.SearchEngines] = FormatCategories.SearchEngine,
                [FormatCategory.ImagesSearchEngines] = FormatCategories.ImagesSearchEngine
            };
    }
}
