using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core.LongNameIO;
using System;
using System.Text.RegularExpressions;

using V = NorveVia.UI.Platform.Services.Interactivity.PathValidators;
using E = NorveVia.UI.Platform.Services.Interactivity.PathValidationError;

namespace NorveVia.Kes.UI.Services.Validators
{
    /// <summary>Предоставляет методы для проверки маскированных путей.</summary>
    public static class MaskedPathValidator
    {
        // Адаптированная версия кода проверки составного пути (почти без изменений, т.к. не хочется залезать в ядро).
        // Отличие — поддержка переменных окружения.

        private static readonly Regex _maskedPathStart = new Regex(@"^[a-zA-Z]:\\|^%\S[^=]+%", RegexOptions.Compiled);
        /// <summary>
        /// Rejects doubled percent signs, three or more asterisks, an asterisk next to a question
        /// mark, a variable reference containing "=", a backslash followed by a dot, and a doubled
        /// backslash.
        /// </summary>
        private static readonly Regex _incorrectSequences = new Regex(@"%%|\*\*\*|\?\*|\*\?|%(\S*=\S*)%|\\\.|\\\\", RegexOptions.Compiled);

        /// <summary>Выполняет проверку указанного текста на возможность использования в качестве маски пути.</summary>
        /// <param name="path">Текст маски пути для проверки на корректность использования.</param>
        /// <returns>Результат проверки назначения указанному с помощью <paramref name="path"/> пути.</returns>
        public static E Validate(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return E.Empty;
            }

            if (!_maskedPathStart.IsMatch(path))
            {
                return E.IncorrectFormat;
            }

            // The start is checked again after expansion, because a variable can expand to
            // something that is not a drive path.
            string source = Environment.ExpandEnvironmentVariables(path);
            if (!LongPath.IsSearchMask(source))
            {
                // Text without mask symbols is checked as an ordinary path, using the unexpanded
                // text.
                return V.IsLocal(path);
            }

            if (!_maskedPathStart.IsMatch(source) || _incorrectSequences.IsMatch(source))
            {
                return E.IncorrectFormat;
            }

            // Safe because the mask check above guarantees a mask symbol, so IndexOfAny is never
            // -1.
            string baseOfMask = source.Substring(0, source.IndexOfAny(LongPath.SearchMaskSymbols));
            if (LongPath.CanBeNetworkPath(baseOfMask))
            {
                return E.NetworkNotAllowed;
            }

            if (!DriveChecker.IsLocalDrive(baseOfMask) && !DriveChecker.IsRemovableDrive(baseOfMask))
            {
                return E.ShouldBeLocalOrRemovable;
            }

            return E.None;
        }
    }
}
