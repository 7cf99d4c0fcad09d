/*
 * Defines the join row that places one publication in one category, with SequenceNumber giving its
 * position there.
 */
using System.Diagnostics;
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    [DebuggerDisplay("Id = {Id}, SequenceNumber = {SequenceNumber}, PublicationInfoDataId = {PublicationInfoDataId}, PublicationCategoryDataId = {PublicationCategoryDataId}")]
    public class PublicationInfoData_PublicationCategoryData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public long SequenceNumber { get; set; }

        [NotNull]
        public int PublicationInfoDataId { get; set; }

        [NotNull]
        public int PublicationCategoryDataId { get; set; }
    }
}
