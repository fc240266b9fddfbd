using System;
using System.IO;
using System.Windows.Controls;
using NorveVia.Ksde.UI.EULA.View;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Ksde.UI.Extensions;

/// <summary>
/// Расширения для <see cref="AgreementsManager"/> 
/// </summary>
public static class AgreementsManagerExtensions
{
    /// <summary>
    /// Загружает текст соглашения
    /// </summary>
    /// <param name="agreementsManager">Экземпляр <see cref="AgreementsManager"/></param>
    /// <param name="agreementType">Тип соглашения</param>
    /// <returns>Текст соглашения</returns>
    public static string LoadAgreement(this AgreementsManager agreementsManager, AgreementType agreementType)
    {
        var path = agreementsManager.GetAgreementPath(agreementType);
        try
        {
            // A blank path or a missing file yields an empty string, not an exception.
            if (string.IsNullOrWhiteSpace(path) == false && File.Exists(path))
            {
                return File.ReadAllText(path);
            }
        }
        catch (Exception exception)
        {
            // Read failures go to ExceptionPolicy, and the caller still gets an empty string.
            ExceptionPolicy.ProcessExceptionInViewModel(exception);
        }

        return string.Empty;
    }

    /// <summary>
    /// Печатает соглашение
    /// </summary>
    /// <param name="agreementsManager">Экземпляр <see cref="AgreementsManager"/></param>
    /// <param name="agreementType">Тип соглашения</param>
    public static void PrintAgreement(this AgreementsManager agreementsManager, AgreementType agreementType)
    {
        // The path is read outside the try block, so a failure in GetAgreementInfo reaches the
        // caller.
        string path = agreementsManager.GetAgreementInfo(agreementType).TextPath;

        try
        {
            var printDialog = new PrintDialog();
            // ShowDialog returns bool?; both cancel (false) and null print nothing.
            if (printDialog.ShowDialog() != true)
            {
                return;
            }

            // The template is sized to the printable area of the printer the user chose, so it has
            // to be built after the dialog is confirmed.
            var template = new AgreementPrinterTemplate(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight, File.ReadAllLines(path));
            printDialog.PrintDocument(template.DocumentPaginator, string.Empty);
        }
        catch (Exception exception)
        {
            ExceptionPolicy.ProcessExceptionInViewModel(exception);
        }
    }

    /// <summary>
    /// Проверяет, отличается ли текущее соглашение от принятого
    /// </summary>
    /// <param name="agreementsManager">Экземпляр <see cref="AgreementsManager"/></param>
    /// <param name="agreementType">Тип соглашения</param>
    /// <returns>True, если соглашение принято, но не в основной версии, иное - false</returns>
    public static bool IsPreviousAgreementVersionAccepted(this AgreementsManager agreementsManager, AgreementType agreementType)
        => agreementsManager.IsAgreementAccepted(agreementType) && !agreementsManager.IsMainAgreementAccepted(agreementType);
}
