/*
 * Defines an SQLite row for one ad with tracking and click URLs, portrait and landscape image
 * sources and their local file paths; PublicationInfoDataId links it to its owning
 * PublicationInfoData row.
 */
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    public class AdheseData : IPublicationInfoRelation
    {
        /// <summary>
        /// SQLite assigns Id on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string TrackerHref { get; set; }

        public string ClicksHref { get; set; }

        public string ImageUri { get; set; }

        public string ImageUriLandscape { get; set; }

        public string ImageFilePath { get; set; }

        public string ImageFilePathLandscape { get; set; }

        public string Extension { get; set; }

        public AdheseTargetType TargetType { get; set; }

        public int PublicationInfoDataId { get; set; }

        public string Page { get; set; }
    }
}
