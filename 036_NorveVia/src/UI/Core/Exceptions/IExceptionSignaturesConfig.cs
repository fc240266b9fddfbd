using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Exceptions.Enums;

namespace NorveVia.UI.Core.Exceptions
{
    /// <summary>
    /// Конфигурация сигнатур исключений
    /// </summary>
    public interface IExceptionSignaturesConfig
    {
        /// <summary>
        /// <see cref="ArgumentException"/> и его потомки
        /// </summary>
        IEnumerable<string> ExcludedArgumentExceptionSignatures { get; }

        /// <summary>
        /// <see cref="InvalidOperationException"/> и его потомки
        /// </summary>
        IEnumerable<string> ExcludedInvalidOperationExceptionSignatures { get; }

        /// <summary>
        /// <see cref="AccessViolationException"/> и его потомки
        /// </summary>
        IEnumerable<string> ExcludedAccessViolationExceptionSignatures { get; }

        /// <summary>
        /// <see cref="OutOfMemoryException"/> и его потомки
        /// </summary>
        IEnumerable<string> ExcludedOutOfMemoryExceptionSignatures { get; }

        /// <summary>
        /// <see cref="NullReferenceException"/> и его потомки
        /// </summary>
        IEnumerable<string> ExcludedNullReferenceExceptionSignatures { get; }

        /// <summary>
        /// <see cref="System.Net.HttpListenerException"/> и его потомки
        /// </summary>
        IEnumerable<string> ExcludedHttpListenerExceptionSignatures { get; }

        /// <summary>
        /// <see cref="IndexOutOfRangeException"/> и его потомки
        /// </summary>
        IEnumerable<string> ExcludedIndexOutOfRangeExceptionSignatures { get; }

        /// <summary>
        /// <see cref="System.Configuration.ConfigurationErrorsException"/> и его потомки
        /// </summary>
        IEnumerable<string> ExcludedConfigurationErrorsExceptionSignatures { get; }

        /// <summary>
        /// <see cref="System.IO.IOException"/> и его потомки
        /// </summary>
        IEnumerable<string> ExcludedIoExceptionSignatures { get; }

        /// <summary>
        /// <see cref="NotImplementedException"/> и его потомки
        /// </summary>
        IEnumerable<string> ExcludedNotImplementedExceptionSignaturesDebugMode { get; }

        /// <summary>
        /// <see cref="UnauthorizedAccessException"/> и его потомки
        /// </summary>
        IEnumerable<string> ExcludedUnauthorizedAccessExceptionSignatures { get; }
        
        /// <summary>
        /// Исключения, для которых заведён отдельный enum KLAUIInt.StartupTermination
        /// </summary>
        IEnumerable<string> ExcludedStartupTerminationExceptionSignatures { get; }

        /// <summary>
        /// Exception types listed here are kept for dump handling when raised on
        /// AppDomain.FirstChanceException, rather than passed over as first-chance noise. Callers
        /// test them through IsFirstChanceExceptionExcludedFromDumpsByType. An empty sequence means
        /// no type is singled out this way. Type matching is left to the implementing class.
        /// </summary>
        IEnumerable<Type> ExceptionTypesNotIgnoredOnFirstChanceExceptionHandling { get; }
        
        /// <summary>
        /// Исключение исключено из дампов в заивисимости от <see cref="ExceptionConfigScope"/> и <paramref name="stackTrace"/>.
        /// </summary>
        bool IsExceptionScopeExcludedFromDumps(ExceptionConfigScope scope, string stackTrace);

        /// <summary>
        ///  Проверка, является ли исключение исключенным из дампов
        /// </summary>
        bool IsExceptionExcludedFromDumps(Exception exception, string stackTrace = null);

        /// <summary>
        /// Может ли быть первоначально не игнорировано исключение на <see cref="AppDomain.FirstChanceException"/>
        /// обработчике
        /// </summary>
        bool IsFirstChanceExceptionExcludedFromDumpsByType(Exception exception);

        /// <summary>
        /// Проверка исключения на исключение, характерное только для Win7
        /// </summary>
        /// <param name="exception">Произошедшее исключение</param>
        /// <param name="stackTrace">Стэк трейс исключения</param>
        /// <returns>Произошедшее исключение - относится к Win7-специфичным</returns>
        bool IsExceptionWin7Specific(Exception exception, string stackTrace);

        /// <summary>
        /// Признак того, что сервис загружен с последней поставки и не требует перезагрузки
        /// </summary>
        bool IsServiceUsingLatestBinaries();

        /// <summary>
        /// Признак того, что поддерживается откат сборки при инциденте на минус первой версии
        /// </summary>
        bool IsCustomSkinRollbackOnFailSupported { get; }

        /// <summary>
        /// Признак необходимости генерировать событие BSOD для всех инцидентов
        /// </summary>
        bool IsGeneratingBsodEventRequired { get; }
    }
}
