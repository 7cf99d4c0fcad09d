/*
 * Housekeeping for stored publications: maintenance runs flagged by whether a push triggered them,
 * and removal of previews, of single publications or of all publications. It also refreshes the
 * vitrine and archive caches. The WithQuestion methods sit next to plain counterparts, and
 * RemovePublicationWithQuestion returns a bool outcome.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.Data;
    using OBDEZA.MobileApps.Data.Repository;
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.PaperApp.Authorization;
    using OBDEZA.MobileApps.PaperApp.Config;
    using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
    using OBDEZA.MobileApps.Services.Models;

    public interface IPublicationMaintenanceService
    {
        Task PerformPublicationMaintenance(bool fromPush);

        Task RemovePreviewPublications();

        Task<bool> RemovePublicationWithQuestion(string publicationKey);

        Task RemovePublication(string publicationKey);

        Task MarkAllPublicationsDeletedWithQuestion();

        Task DeleteAllPublications();

        Task UpdateVitrineAndArchiveCache(bool updateArchive);
    }
}
