/*
 * Defines an SQLite row that ties an ad creative and its target type to one page through
 * PublicationPageDataId.
 */
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    public class PublicationAdvertisementData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string CreativeId { get; set; }

        public AdheseTargetType TargetType { get; set; }

        public int PublicationPageDataId { get; set; }

        /// <summary>
        /// Only TargetType is copied, so the destination keeps its Id, CreativeId and page link.
        /// </summary>
        public static PublicationAdvertisementData AppendData(PublicationAdvertisementData destination,  PublicationAdvertisementData source)
        {
            destination.TargetType = source.TargetType;

            return destination;
        }
    }
}
