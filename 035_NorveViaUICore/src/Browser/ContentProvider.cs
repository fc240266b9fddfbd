/*
 * Describes where browser content comes from: either a start URI, or inline bytes decoded as
 * UTF-8. It also holds optional fallback URIs for offline, proxy-authorization-failure and
 * insecure-connection pages. On-demand content comes from an assigned async HTML query function.
 * GetContentAsync runs that function, encodes a non-null string to UTF-8 bytes, and gives an empty
 * option when no function is assigned or the function returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using JetBrains.Annotations;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Browser
{
    public sealed class ContentProvider
    {
        public ContentProvider([NotNull] string url)
            : this(new Uri(url))
        {
        }

        public ContentProvider([NotNull] Uri uri)
        {
            StartUri = uri;
            Content = Option<string>.None;
        }

        /// <summary>
        /// This constructor leaves StartUri unset; the bytes are decoded once here and kept as the
        /// Content string.
        /// </summary>
        public ContentProvider([NotNull] IList<byte> content)
        {
            Content = Option.FromReference(Encoding.UTF8.GetString(content.ToArray()));
        }

        public Option<string> Content { get; }

        public Uri StartUri { [NotNull] get; set; }

        public Uri OfflineUri { get; set; }
        
        public Uri ProxyAuthorizationFailedUri { get; set; }
        public Uri NotSecureConnectionUrl { get; set; }

        public void AssignAsyncHtmlQueryProvider(Func<Task<string>> queryProvider)
        {
            _asyncHtmlQueryProvider = Option.FromReference(queryProvider);
        }

        public Task<Option<byte[]>> GetContentAsync()
        {
            // Each call invokes the provider again, and nothing is cached. Unwrap flattens the
            // nested task built by the continuation chain.
            return _asyncHtmlQueryProvider
                .Lift(static func => func())
                .Lift(GetOptionalContentFromAsyncHtmlQueryProvider)
                .Otherwise(() => Task.Factory.StartNew(static () => Option<byte[]>.None))
                .Unwrap();
        }

        private Task<Option<byte[]>> GetOptionalContentFromAsyncHtmlQueryProvider(Task<string> t)
            => t.ContinueWith(GetOptionalContentTask);

        private Option<byte[]> GetOptionalContentTask(Task<string> getOptionalContentTask)
        {
            // If the provider's task faulted, reading Result rethrows its exception wrapped in an
            // AggregateException, so the returned task faults as well.
            var content = getOptionalContentTask.Result;
            _tracer.TraceDebug($@"Async HTML query provider returned: {content ?? @"NULL"}");
            return Option.FromReference(content).Lift(Encoding.UTF8.GetBytes);
        }

        private Option<Func<Task<string>>> _asyncHtmlQueryProvider = Option<Func<Task<string>>>.None;
        private readonly ComponentTracer _tracer = ComponentTracer.Get(CoreTraceComponents.EdgeWebBrowser);
    }
}
