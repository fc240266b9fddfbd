/*
 * Declares two read-only views of SSL excludes, each returning its list through an out parameter
 * with a ResultCode, and lists the monitored traffic protocols.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config
{
    [Interface( Id = 4206670656U)]
    public interface IUpdatableExcludesView : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// This view returns SslExclude items, while ISslExcludesView uses the same method name to
        /// return plain strings.
        /// </summary>
        ResultCode GetSslExcludes(out IList<SslExclude> excludes);
    }

    [Interface( Id = 2096187599U)]
    public interface ISslExcludesView : IUnknownInterface, IDisposable
    {
        ResultCode GetSslExcludes(out IList<string> excludes);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    /// <summary>
    /// With no uint base, the protocols are ints from Tls (0) to Ftp (8).
    /// </summary>
    public enum ProtocolType
    {
        Tls,
        Http,
        WebSocket,
        Imap,
        Nntp,
        Pop3,
        Smtp,
        Quic,
        Ftp
    }
}
