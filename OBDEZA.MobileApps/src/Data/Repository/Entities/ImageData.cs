/*
 * Defines an SQLite row for one publication image, a file name and caption, linked to its owning
 * PublicationInfoData row through PublicationInfoDataId.
 */
using System.Diagnostics;
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    [DebuggerDisplay("FileName = {FileName}")]
    public class ImageData : IPublicationInfoRelation
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string FileName { get; set; }

        public string Caption { get; set; }

        public int PublicationInfoDataId { get; set; }
    }
}
