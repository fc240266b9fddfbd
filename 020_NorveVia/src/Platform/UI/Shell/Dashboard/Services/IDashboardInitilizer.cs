/*
 * Builds the dashboard content asynchronously; callers await Initialize to get it.
 */
using System.Threading.Tasks;

namespace NorveVia.Platform.UI.Shell.Dashboard.Services
{
    public interface IDashboardInitilizer
    {
        Task<IDashboardContent> Initialize();
    }
}
