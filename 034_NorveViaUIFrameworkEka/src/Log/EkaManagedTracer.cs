/*
 * Writes trace lines to one or more log files and, optionally, to the console, all under one lock.
 * The constructor opens the primary file and then writes a header. More files join through AddFile
 * and leave when the handle it returns is disposed. Each Trace call formats the line for each
 * target, writes it to every open channel and then flushes them all, so lines reach disk at once.
 * Close flushes and closes every channel, then sets a flag that makes later Trace calls return
 * without writing.
 */
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Reflection;

namespace NorveVia.UI.Framework.Eka.Log
{
    public class EkaManagedTracer : IEkaManagedTracer
    {
        /// <summary>
        /// The first channel is the primary file. This reads the list under the lock and throws
        /// if that file has been removed.
        /// </summary>
        public string FileName
        {
            get
            {
                lock (_syncRoot)
                {
                    return _fileChannels.First().Name;
                }
            }
        }

        public IEnumerable<string> AdditionalFiles
        {
            get
            {
                lock (_syncRoot)
                {
                    // ToList copies the names while the lock is held, so a caller can enumerate
                    // them after the lock is released even if AddFile or a dispose handle changes
                    // the list meanwhile.
                    return _fileChannels.Skip(1).Select(c => c.Name).ToList();
                }
            }
        }

        public EkaManagedTracer(string filename, string additionalLogHeader = null, bool traceToConsole = false)
        {
            // The file must be in the list before WriteHeader runs, because the header lines go
            // only to channels already present.
            AddFile(filename);
            WriteHeader(additionalLogHeader);
            // This is set after WriteHeader, so the optional header line traced there goes to the
            // file only and never to the console.
            _traceToConsole = traceToConsole;
        }

        public IDisposable AddFile(string fileName)
        {
            lock (_syncRoot)
            {
                // The names are compared with ordinal ==, so two paths that differ only by case or
                // form count as distinct channels.
                Guard.Assert(!_fileChannels.Any(fc => fc.Name == fileName));
                var channel = new FileChannel(fileName);
                _fileChannels.Add(channel);
                // The handle closes the channel before removing it, so buffered lines are flushed
                // first. It takes the lock itself because it may be disposed later from another
                // thread.
                return Disposable.Create(() =>
                {
                    lock (_syncRoot)
                    {
                        channel.Close();
                        _fileChannels.Remove(channel);
                    }
                });
            }
        }

        public void Trace(EkaTraceLevel level, string message)
        {
            lock (_syncRoot)
            {
                // After Close every stream is closed and writing would throw
                // ObjectDisposedException, so a late trace is dropped silently.
                if (_isClosed)
                    return;

                TraceToFile(level, message);

                if (_traceToConsole)
                    TraceToConsole(level, message);

                // Flush takes _syncRoot again, which works because lock is reentrant for the same
                // thread. Every message is flushed to all files before the lock is released.
                Flush();
            }
        }

        public void Flush()
        {
            lock (_syncRoot)
            {
                foreach (var channel in _fileChannels)
                    channel.Flush();
            }
        }

        /// <summary>
        /// Trace writes every level it receives. This only reports CurrentLevel, which stays Debug
        /// unless a derived class sets it.
        /// </summary>
        public EkaTraceLevel GetMaxTraceLevel() => CurrentLevel;

        public void Close()
        {
            // Flush takes the lock separately, so a trace can land between it and the loop below.
            // That line is still saved, because channel.Close flushes before it closes.
            Flush();
            lock (_syncRoot)
            {
                foreach (var channel in _fileChannels)
                    channel.Close();

                _isClosed = true;
            }
        }

        private enum TraceTarget
        {
            File,
            Console
        }

        private void TraceToConsole(EkaTraceLevel level, string message)
        {
            string consoleMessage = PrepareMessage(level, message, TraceTarget.Console);
            // Important, None and any other value keep the console's current color.
            var color = level switch
            {
                EkaTraceLevel.Debug => ConsoleColor.Gray,
                EkaTraceLevel.Info => ConsoleColor.White,
                EkaTraceLevel.Warn => ConsoleColor.Yellow,
                EkaTraceLevel.Critical => ConsoleColor.Red,
                _ => Console.ForegroundColor
            };
            // Disposing restores the previous foreground color, even if WriteLine throws.
            using (SetConsoleColor(color))
            {
                Console.WriteLine(consoleMessage);
            }
        }

        private void TraceToFile(EkaTraceLevel level, string message)
        {
            string fileMessage = PrepareMessage(level, message, TraceTarget.File);
            WriteToFile(fileMessage);
        }

        private void WriteToFile(string fileMessage)
        {
            lock (_syncRoot)
            {
                foreach (var channel in _fileChannels)
                    channel.WriteLine(fileMessage);
            }
        }
        private System.IDisposable SetConsoleColor(ConsoleColor color) =>
            new ConsoleColorInstaller(color);

        private static string PrepareMessage(EkaTraceLevel level, string message, TraceTarget traceTarget)
        {
            // A File line at 14:03:07.123 on managed thread 26 at Info reads 14:03:07.123, tab,
            // 0x1A, tab, INF, tab, then the message. Console lines carry only HH:mm:ss and the
            // message. _levels[level] throws KeyNotFoundException for a value that is not in the
            // table.
            string result = traceTarget switch
            {
                TraceTarget.File => $"{DateTime.Now:HH:mm:ss.fff}\t0x{Thread.CurrentThread.ManagedThreadId.ToString("X")}\t{_levels[level]}\t{message}",
                TraceTarget.Console => $"{DateTime.Now:HH:mm:ss} {message}",
                _ => throw new UnexpectedValueException(traceTarget),
            };
            return result;
        }

        private void WriteHeader(string additionalLogHeader)
        {
            // These lines bypass PrepareMessage, so they have no timestamp or level. The version
            // line ends with an extra newline, which leaves a blank line after the header.
            WriteToFile($"Trace File");
            WriteToFile($"Creation time: {DateTime.Now}");
            WriteToFile($"Product version: {Assembly.GetExecutingAssembly().GetName().Version}\n");
            if (!string.IsNullOrWhiteSpace(additionalLogHeader))
                Trace(EkaTraceLevel.Info, "Header\t" + additionalLogHeader);
        }
        /// <summary>
        /// Max and Min share the values of Debug and Critical, so they also map to DBG and ERR.
        /// </summary>
        private static readonly Dictionary<EkaTraceLevel, string> _levels = new Dictionary<EkaTraceLevel, string>
        {
            { EkaTraceLevel.None, "NON"},
            { EkaTraceLevel.Critical, "ERR"},
            { EkaTraceLevel.Warn, "WRN"},
            { EkaTraceLevel.Info, "INF"},
            { EkaTraceLevel.Important, "IMP"},
            { EkaTraceLevel.Debug, "DBG"},
        };

        private sealed class ConsoleColorInstaller : IDisposable
        {
            public ConsoleColorInstaller(ConsoleColor color)
            {
                _previousColor = Console.ForegroundColor;
                Console.ForegroundColor = color;
            }

            public void Dispose()
            {
                Console.ForegroundColor = _previousColor;
            }

            private readonly ConsoleColor _previousColor;
        }

        private sealed class FileChannel
        {
            public FileChannel(string fileName)
            {
                Name = fileName;
                // Passing append false truncates any existing file with that name, so each channel
                // starts an empty log.
                _stream = new StreamWriter(Name, false);
            }

            public string Name { get; }

            public void Flush()
            {
                // Flushing a closed StreamWriter throws, so a Flush that comes after Close, from
                // the tracer or from an AddFile handle, returns here.
                if (_closed)
                    return;
                _stream.Flush();
            }

            public void Close()
            {
                Flush();
                _stream.Close();
                _closed = true;
            }

            private bool _closed;

            /// <summary>
            /// There is no _closed check here. It is reached only through Trace, which stops after
            /// Close, and through the constructor's header.
            /// </summary>
            public void WriteLine(string fileMessage)
            {
                _stream.WriteLine(fileMessage);
            }

            private readonly StreamWriter _stream;
        }

        protected const EkaTraceLevel DefaultLevel = EkaTraceLevel.Debug;
        private readonly List<FileChannel> _fileChannels = new List<FileChannel>();
        /// <summary>
        /// This is protected so a derived tracer can change the level that GetMaxTraceLevel
        /// reports.
        /// </summary>
        protected EkaTraceLevel CurrentLevel { get; set; } = DefaultLevel;
        private readonly Object _syncRoot = new Object();
        private bool _isClosed = false;
        private readonly bool _traceToConsole;
    }
}
