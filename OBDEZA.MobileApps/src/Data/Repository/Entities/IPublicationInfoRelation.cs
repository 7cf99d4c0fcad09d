/*
 * Shape of entities linked to a publication row through PublicationInfoDataId.
 */
namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    public interface IPublicationInfoRelation
    {
        int Id { get; set; }

        int PublicationInfoDataId { get; set; }
    }
}
