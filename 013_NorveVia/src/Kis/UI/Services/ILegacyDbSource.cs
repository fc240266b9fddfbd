namespace NorveVia.Kis.UI.Services;

public interface ILegacyDbSource
{
  string ReportsSqLiteDatabasePath();
}
