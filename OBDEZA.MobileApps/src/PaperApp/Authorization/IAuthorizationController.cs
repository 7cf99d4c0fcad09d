/*
 * Answers two read-access questions: whether a publication view model may be read, and whether a
 * purchase covers a given date.
 */
namespace OBDEZA.MobileApps.PaperApp.Authorization
{
    using System;
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

    public interface IAuthorizationController
    {
        Task<bool> CanReadPublication(PublicationViewModel publication);

        Task<bool> HasPurchasedForGivenDate(DateTime publicationDate);
    }
}
