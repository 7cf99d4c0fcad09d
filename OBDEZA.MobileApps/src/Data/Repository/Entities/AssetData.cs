/*
 * Defines an SQLite row naming one asset file of a publication, with a required FileName;
 * PublicationInfoDataId links it to its owning PublicationInfoData row.
 */
using System.Diagnostics;
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    [DebuggerDisplay("Id = {Id}, FileName = {FileName}")]
    public class AssetData : IPublicationInfoRelation
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [NotNull]
        public string FileName { get; set; }

        public int PublicationInfoDataId { get; set; }
    }
}
