/*
 * Turns a file or directory path and a WipeMethod into a one-line script string for the avz
 * engine, wrapped in a "begin … end." block. BuildScript asks the two injected long-path services
 * whether the path exists, then picks the file or directory template. It fills that template with
 * the quote-escaped path and the string from WipeMethodToString. A path that is neither a file nor
 * a directory yields None instead of a script.
 */
using System;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.FileShredder.Services;

namespace NorveVia.Kis.UI.FileShredder.Services
{
    public sealed class AvzScriptBuilder
    {
        private readonly ILongPathFileService _longPathFileService;
        private readonly ILongPathDirectoryService _longPathDirectoryService;

        private const string ScriptTemplate = "begin {0} end.";
        private const string FileShredScriptTemplate = "DeleteFileSecure('{0}', '{1}');";
        /// <summary>
        /// The escaped path fills {0} twice: once for removing the directory's contents by the '*'
        /// mask and once for removing the directory itself, both with the same method string.
        /// </summary>
        private const string DirectoryShredScriptTemplate = "DeleteFileMask('{0}', '*', true, '{1}'); DeleteDirectory('{0}', '{1}');";

        public AvzScriptBuilder(ILongPathFileService longPathFileService, ILongPathDirectoryService longPathDirectoryService)
        {
            _longPathFileService = longPathFileService;
            _longPathDirectoryService = longPathDirectoryService;
        }

        public Option<string> BuildScript(string path, WipeMethod method)
        {
            // Null or empty paths throw here, before the wipe method is mapped or the file system
            // is touched.
            Guard.ArgumentIsNotNullOrEmpty(path, "path must not be null or empty", "path");

            var wipeMethodStr = WipeMethodToString(method);

            // WipeMethodToString returns an empty string for any unmapped enum value, and this
            // turns it into an exception instead of emitting a script with an empty method.
            if (string.IsNullOrEmpty(wipeMethodStr))
            {
                throw new ArgumentOutOfRangeException("AvzScriptBuilder: Unsupported wipe method");
            }

            // Doubling every single quote keeps the path inside the quoted script literal, e.g.
            // C:\it's becomes C:\it''s. The existence checks below still use the unescaped path.
            var pathSafe = path.Replace("'", "''");

            // The file check runs first, so a path that is a file always gets the file template.
            if (_longPathFileService.Exists(path))
            {
                return Option.Some(string.Format(ScriptTemplate, string.Format(FileShredScriptTemplate, pathSafe, wipeMethodStr)));
            }

            if (_longPathDirectoryService.Exists(path))
            {
                return Option.Some(string.Format(ScriptTemplate, string.Format(DirectoryShredScriptTemplate, pathSafe, wipeMethodStr)));
            }

            // A missing path is logged and reported as None rather than thrown, leaving the caller
            // to decide what to do.
            Tracer.TraceWarning($"AvzScriptBuilder: path does not exist {path}");
            return Option.None<string>();
        }

        private static string WipeMethodToString(WipeMethod method)
        {
            // Each listed member maps to a fixed string, and the default branch makes any other
            // value return empty.
            switch (method)
            {
                // Format declares as <Stage><Song(s)>,<Loop indicator>
                // In avz engine we only need wipe file algorithm along with proper file rename after deleting indicator <"<Stage><Song">
                case WipeMethod.Quick: return "E 0RF TFZFRYFTSF X";
                case WipeMethod.Gost: return "E RF YTYSX";
                case WipeMethod.BruceSchneier: return "E 10 RRFRRFR YTYSX";
                case WipeMethod.VSITR: return "E 0F1F 0F1F 0F1F 6 YTYSX";
                case WipeMethod.NAVSO_MFM: return "E AB(01,00,00,00) B(FF,FF,FF,7F) FR YTYFSX";
                case WipeMethod.NAVSO_RLL: return "E AB(01,00,00,00) B(FF,FF,FF,27) FR YTYFSX";
                case WipeMethod.Wipe525022M: return "RFKFRF YTYFSX";
                default: return string.Empty;
            }
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("FileSherdder");
    }
}
